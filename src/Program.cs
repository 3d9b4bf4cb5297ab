/// <summary>
/// Shows a text box and an Enter button, and on each click reads the typed voucher code and draws
/// its parts below the input. Clicks reach onbuttonclicked, which stores the text in the shared buf
/// field and then calls converttexttolines and showlines in that order. converttexttolines drops a
/// leading "#", cuts the amount and date out of fixed character positions, and redraws the result
/// area.
/// </summary>
internal sealed class _SmallBasicProgram
{
    private static Microsoft.SmallBasic.Library.Primitive crlf;

    private static Microsoft.SmallBasic.Library.Primitive gw;

    private static Microsoft.SmallBasic.Library.Primitive gh;

    private static Microsoft.SmallBasic.Library.Primitive tb;

    private static Microsoft.SmallBasic.Library.Primitive buf;

    private static Microsoft.SmallBasic.Library.Primitive len;

    private static Microsoft.SmallBasic.Library.Primitive hash;

    private static Microsoft.SmallBasic.Library.Primitive warzl;

    private static Microsoft.SmallBasic.Library.Primitive wargr;

    private static Microsoft.SmallBasic.Library.Primitive dat;

    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        crlf = Microsoft.SmallBasic.Library.Text.GetCharacter(13) + Microsoft.SmallBasic.Library.Text.GetCharacter(10);
        Microsoft.SmallBasic.Library.GraphicsWindow.BackgroundColor = "LightGray";
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Black";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontName = "Verdana";
        Microsoft.SmallBasic.Library.GraphicsWindow.FontSize = 25;
        gw = Microsoft.SmallBasic.Library.GraphicsWindow.Width;
        gh = Microsoft.SmallBasic.Library.GraphicsWindow.Height;
        tb = Microsoft.SmallBasic.Library.Controls.AddTextBox(0, 50);
        Microsoft.SmallBasic.Library.Controls.SetSize(tb, gw, 50);
        Microsoft.SmallBasic.Library.Controls.AddButton("Enter", 5, 110);
        Microsoft.SmallBasic.Library.Controls.ButtonClicked += new Microsoft.SmallBasic.Library.SmallBasicCallback(onbuttonclicked);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(1, 1, "Podaj kod bonu mivetia");
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    internal static void onbuttonclicked()
    {
        buf = Microsoft.SmallBasic.Library.Controls.GetTextBoxText(tb);
        converttexttolines();
        showlines();
    }

    internal static void converttexttolines()
    {
        // len is taken before the "#" is stripped and then lowered by one, so the shown length
        // counts every typed character except the hash, even when the cut below shortens buf
        // further.
        len = Microsoft.SmallBasic.Library.Text.GetLength(buf);
        hash = Microsoft.SmallBasic.Library.Text.GetSubText(buf, 1, 1);
        if (hash == "#")
        {
            len = len - 1;
            // Keeps at most 30 characters after the hash, so all later positions are counted from
            // the character that follows it.
            buf = Microsoft.SmallBasic.Library.Text.GetSubText(buf, 2, 30);
        }

        // The positions are fixed: characters 5–8 are zloty, 9–10 grosze and 11–17 the date, so
        // "ABCD012599" gives "0125 zł 99 gr".
        warzl = Microsoft.SmallBasic.Library.Text.GetSubText(buf, 5, 4);
        wargr = Microsoft.SmallBasic.Library.Text.GetSubText(buf, 9, 2);
        dat = Microsoft.SmallBasic.Library.Text.GetSubText(buf, 11, 7);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "LightGray";
        // Painting the background over everything from y=150 down wipes the previous click's text
        // before the new lines are drawn.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(0, 150, gw, gh);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = "Black";
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10, 150, "Długość kodu: " + len);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10, 200, buf);
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10, 250, "Kwota:" + warzl + " zł " + wargr + " gr");
        // The literal "2" is put in front of the seven date characters.
        Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(10, 300, "Data ważności: 2" + dat);
    }

    internal static void showlines()
    {
    }
}
