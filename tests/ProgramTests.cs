/*
 * Runs the program on the Windows Forms stub and, once the window shows, types two voucher codes
 * into its only text box, clicking its only button after each, then checks every drawn text in
 * order.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void EnterShowsTheVoucherFields()
    {
        var window = GraphicsWindow.Window;
        window.Shown += (sender, e) =>
        {
            foreach (var code in new[] { "#ABCD0012345678901", "ABCD001234" })
            {
                window.Controls.OfType<TextBox>().Single().Text = code;
                window.Controls.OfType<Button>().Single().PerformClick();
            }

            window.Close();
        };
        // This blocks in the stub's message loop until the Shown handler closes the window, so the
        // handler must be attached first.
        _SmallBasicProgram._Main();
        Assert.Equal(new[]
        {
            "Podaj kod bonu mivetia",
            "", "Długość kodu: 17", "ABCD0012345678901", "Kwota:0012 zł 34 gr", "Data ważności: 25678901",
            "", "Długość kodu: 10", "ABCD001234", "Kwota:0012 zł 34 gr", "Data ważności: 2",
        }, GraphicsWindow.Texts.Select(t => t.Text));
    }
}
