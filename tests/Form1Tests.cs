/*
 * Drives the real Form1 through its controls and checks the labels, button colours, saved files
 * and frames it produces. Helpers raise events the way a user would: Scroll fires the trackbar's
 * protected scroll handler, and Save answers the modal question from a timer. A test that closes
 * and restarts the form stays in the same folder, which is how the tests check that settings
 * persist.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using tune;
using Xunit;

// Each test starts the real Form1 in a fresh start folder and reads the frames it sends from the
// console lines "K..." that shortTX prints.
public class Form1Tests : IDisposable
{
    private readonly StringWriter console = new StringWriter();
    private readonly TextWriter stdout = Console.Out;
    private Form1 form;

    public Form1Tests()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        // The form and the tests both use relative file names, so this folder is where tune.cfg
        // and tunervalues.num are read and written.
        Directory.SetCurrentDirectory(dir);
        Console.SetOut(console);
    }

    public void Dispose()
    {
        // Closing a shown modeless form disposes it, so this skips a form the test already closed;
        // form holds the last one Start created.
        if (!form.IsDisposed) form.Close();
        Console.SetOut(stdout);
    }

    private void Start()
    {
        form = new Form1();
        form.Show();
    }

    private T Get<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    private string[] Frames()
    {
        // Splitting on '\n' leaves a '\r' on Windows line endings, which Trim removes; lines not
        // starting with K are other console output.
        return console.ToString().Split('\n').Where(l => l.StartsWith("K")).Select(l => l.Trim()).ToArray();
    }

    private string Frame()
    {
        // Last throws when no frame was sent, which fails the test.
        return Frames().Last();
    }

    private void Scroll(string name, int value)
    {
        TrackBar tb = Get<TrackBar>(name);
        tb.Value = value;
        // Assigning Value raises only ValueChanged; calling OnScroll also raises Scroll, as a user
        // drag would.
        typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { EventArgs.Empty });
    }

    // Clicks a SAVE button and answers the form's "SAVE value ?" question with the given button.
    private void Save(string button, string answer)
    {
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "SAVE value ?");
            // Ticks before the question appears just wait for the next one.
            if (box == null) return;
            // Stopping at the first match answers the question only once.
            t.Stop();
            box.Controls.OfType<Button>().First(b => b.Text.Contains(answer)).PerformClick();
        };
        t.Start();
        // The timer is started first because a modal question keeps PerformClick from returning
        // until it is answered, while ticks still run in its message loop.
        Get<Button>(button).PerformClick();
    }

    [Fact]
    public void StartReadsBothFilesShowsRangeAndSendsStartFrame()
    {
        File.WriteAllText("tune.cfg", "/dev/ttyNONE\n");
        // Ten lines, one per band; only index 3 is non-zero, and only bt_r40 turns green, so that
        // slot is the 40 band.
        File.WriteAllText("tunervalues.num", "0\n0\n0\n129540\n0\n0\n0\n0\n0\n0\n");
        Start();

        Assert.Equal("TUNER CONTROL", form.Text);
        Assert.Equal("/dev/ttyNONE", Get<TextBox>("tb_serport").Text);
        Assert.Equal("serial port error", Get<StatusStrip>("statusStrip1").Items[0].Text);
        Assert.Equal("C: 25pF ... 4345pF    L: 0uH ... 26uH", Get<TextBox>("tb_minmax").Text);
        Assert.Equal(Color.Green, Get<Button>("bt_r40").BackColor);
        Assert.NotEqual(Color.Green, Get<Button>("bt_r80").BackColor);
        Assert.Equal("KFF00", Frame());
    }

    [Fact]
    public void CoilSliderShowsInductanceAndSendsCoilBits()
    {
        Start();
        Assert.Equal("0 uH", Get<Label>("lb_ind").Text);

        Scroll("tb_ind", 5);

        // "#.#" follows the current culture and drops the leading zero, so 0.5 gives ".5 uH" (or
        // ",5 uH").
        Assert.Equal(0.5.ToString("#.#") + " uH", Get<Label>("lb_ind").Text);
        Assert.Equal("KFA00", Frame());
    }

    [Fact]
    public void CapacitorSliderShowsCapacitanceAndSendsCapacitorAndSideBits()
    {
        Start();
        Scroll("tb_cap", 4);
        Assert.Equal(89.2.ToString("#.#") + " pF", Get<Label>("lb_cap").Text);
        Assert.Equal("K2FF04", Frame());

        Scroll("tb_cap", 0);
        // Position 0 shows no value and sends the same frame as at start.
        Assert.Equal(" --- ", Get<Label>("lb_cap").Text);
        Assert.Equal("KFF00", Frame());
    }

    [Fact]
    public void SideButtonsSendOneFrameEachWithTrxOrAntennaBit()
    {
        Start();
        Scroll("tb_cap", 4);
        int sent = Frames().Length;

        Get<RadioButton>("rb_cinp").PerformClick();
        Assert.Equal("K1FF04", Frame());
        Get<RadioButton>("rb_coutp").PerformClick();
        Assert.Equal("K2FF04", Frame());
        // Each click adds exactly one frame.
        Assert.Equal(sent + 2, Frames().Length);
    }

    [Fact]
    public void SaveAsksAndOnlyYesStoresTheBandAndColoursItsRecallButton()
    {
        Start();
        Scroll("tb_ind", 5);

        Save("bt_s40", "No");
        // Answering No writes nothing, so the fresh folder still has no tune.cfg.
        Assert.False(File.Exists("tune.cfg"));
        Assert.NotEqual(Color.Green, Get<Button>("bt_r40").BackColor);

        Save("bt_s40", "Yes");
        Assert.Equal("64000", File.ReadAllLines("tunervalues.num")[3]);
        Assert.Equal(new[] { "256", "5", "0", "5", "0", "1" }, File.ReadAllLines("tune.cfg").Skip(19).Take(6));
        Assert.Equal(Color.Green, Get<Button>("bt_r40").BackColor);
    }

    [Fact]
    public void RecallRestoresSlidersLabelsSideAndFrame()
    {
        Start();
        Scroll("tb_ind", 5);
        Scroll("tb_cap", 4);
        Get<RadioButton>("rb_cinp").PerformClick();
        Save("bt_s20", "Yes");
        Scroll("tb_ind", 0);
        Scroll("tb_cap", 0);
        Get<RadioButton>("rb_coutp").PerformClick();

        Get<Button>("bt_r20").PerformClick();

        Assert.Equal(5, Get<TrackBar>("tb_ind").Value);
        Assert.Equal(4, Get<TrackBar>("tb_cap").Value);
        Assert.Equal(0.5.ToString("#.#") + " uH", Get<Label>("lb_ind").Text);
        Assert.Equal(89.2.ToString("#.#") + " pF", Get<Label>("lb_cap").Text);
        Assert.True(Get<RadioButton>("rb_cinp").Checked);
        Assert.Equal("K1FA04", Frame());
    }

    [Fact]
    public void SavedBandSurvivesRestartAndUnsavedBandRecallsStartState()
    {
        Start();
        Scroll("tb_ind", 5);
        Scroll("tb_cap", 4);
        Get<RadioButton>("rb_cinp").PerformClick();
        Save("bt_s17", "Yes");
        // The next Start reads the files this Close wrote in the same folder.
        form.Close();

        Start();
        Assert.Equal(Color.Green, Get<Button>("bt_r17").BackColor);
        Get<Button>("bt_r17").PerformClick();
        Assert.Equal("K1FA04", Frame());

        Get<Button>("bt_r160").PerformClick();
        Assert.Equal(0, Get<TrackBar>("tb_ind").Value);
        Assert.Equal(" --- ", Get<Label>("lb_cap").Text);
        Assert.True(Get<RadioButton>("rb_coutp").Checked);
        Assert.NotEqual(Color.Green, Get<Button>("bt_r160").BackColor);
        Assert.Equal("KFF00", Frame());
    }

    [Fact]
    public void CloseWritesBothFilesAndThePortTypedIsUsedAtNextStart()
    {
        Start();
        Get<TextBox>("tb_serport").Text = "/dev/ttyTEST";
        form.Close();

        // All ten lines are written even though no band was saved.
        Assert.Equal(10, File.ReadAllLines("tunervalues.num").Length);
        Assert.Equal("/dev/ttyTEST", File.ReadAllLines("tune.cfg")[0]);
        Start();
        Assert.Equal("/dev/ttyTEST", Get<TextBox>("tb_serport").Text);
    }
}
