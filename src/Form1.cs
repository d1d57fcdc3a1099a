/*
 * Drives an eight-inductor, eight-capacitor switching unit over a serial port from a WinForms
 * window. Two sliders from 0 to 255 pick a binary combination of components from lookup tables
 * that calc_components builds. Every slider or radio change runs sendTuner, which packs the
 * selection into an 18-bit word and sends it as a four-byte frame starting with 'K'. Ten band
 * slots in tvarr keep slider positions and the sent word; save and recall move state between the
 * controls and a slot. saveConfig and readConfig store the slots and the port name in two text
 * files. The constructor loads the config before opening the port and builds the tables before the
 * first send.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace tune
{
    public class Form1 : Form
    {
        /// <summary>
        /// Paired capacitor values in pF; calc_components combines element i of each array in
        /// series into cap[i], e.g. 33 and 100 give 1/(1/33+1/100) ≈ 24.8 pF.
        /// </summary>
        private double[] cap1 = { 33, 100, 150, 330, 680, 1000, 1500, 3300 };
        private double[] cap2 = { 100, 100, 220, 330, 680, 1500, 4700, 4700 };
        private double[] cap = new double[8];
        /// <summary>
        /// Total capacitance for every 8-bit combination: c[j] sums cap[i] for each set bit i of j,
        /// while c[0] holds 10E99 so labels treat it as no capacitor (anything at or above 100000
        /// shows as " --- ").
        /// </summary>
        private double[] c = new double[256];

        /// <summary>
        /// Each step doubles the last, so ind[j] comes to about 0.1 × j µH, e.g. ind[5] = 0.1 + 0.4
        /// = 0.5.
        /// </summary>
        private double[] spulen = { 0.1, 0.2, 0.4, 0.8, 1.6, 3.2, 6.4, 12.8 };
        private double[] ind = new double[256];

        /// <summary>
        /// One slot per band, indexed through bandindex; the constructor creates the entries before
        /// readConfig writes into them.
        /// </summary>
        tunevalue[] tvarr = new tunevalue[10];

        /// <summary>
        /// Word last built by sendTuner: bits 0–7 for capacitors, bits 8–15 for inductors, bit 16
        /// or 17 for the capacitor side.
        /// </summary>
        private uint tunervalue = 0;
        private double indsel = 0;
        private int indidx = 0;
        /// <summary>
        /// Starts at the no-capacitor sentinel and is replaced by tb_cap_Scroll during
        /// construction.
        /// </summary>
        private double capsel = 1e+99;
        /// <summary>
        /// Either 255 minus the capacitor slider or 256 for no capacitor; sendTuner reads its bits.
        /// </summary>
        private int capidx = 0;

        /// <summary>
        /// 0 when the OS version string contains "indow", else 1; myFilePath picks the config
        /// folder from it.
        /// </summary>
        private int ostype;
        /// <summary>
        /// Working directory captured at startup, used as the config folder when ostype is not 0.
        /// </summary>
        private string cwd = " ";

        public Form1()
        {
            InitializeComponent();

            for (int i = 0; i < 10; i++) tvarr[i] = new tunevalue();


            if (System.Environment.OSVersion.VersionString.Contains("indow")) ostype = 0;
            else ostype = 1;
            cwd = Directory.GetCurrentDirectory();


            // readConfig must run first because it sets tb_serport.Text, which openserport uses as
            // the port name.
            readConfig();
            openserport();

            // The tables must exist before the scroll handlers index c and ind.
            calc_components();

            // Calling the handlers directly shows the initial slider values and sends them, one
            // sendTuner per call.
            tb_ind_Scroll(null, null);
            tb_cap_Scroll(null, null);

            // Only the handler whose button is checked sends again.
            rb_coutp_CheckedChanged(null, null);
            rb_cinp_CheckedChanged(null, null);
        }


        /// <summary>
        /// Closes the port first so that the following Open can succeed on a repeat call; an open
        /// failure only sets the status text.
        /// </summary>
        private void openserport()
        {
            serialPort1.PortName = tb_serport.Text;
            try
            {
                serialPort1.Close();
            }
            catch { }
            try
            {
                serialPort1.Open();
                status_info.Text = "serial port " + serialPort1.PortName + " open";
            }
            catch
            {
                status_info.Text = "serial port error";
            }
        }


        /// <summary>
        /// Builds the capacitance and inductance lookup tables from the component arrays and shows
        /// the reachable ranges in tb_minmax.
        /// </summary>
        private void calc_components()
        {
            int i;
            int j;
            for (i = 0; i < 8; i++)
            {
                cap[i] = 1.0 / (1 / cap1[i] + 1 / cap2[i]);
            }

            c[0] = 10E99;
            // Bit i of j switches in cap[i]; e.g. j = 5 (bits 0 and 2) gives cap[0] + cap[2].
            for (j = 1; j < 256; j++)
            {
                c[j] = 0;
                if ((j & 0x01) != 0) c[j] += cap[0];
                if ((j & 0x02) != 0) c[j] += cap[1];
                if ((j & 0x04) != 0) c[j] += cap[2];
                if ((j & 0x08) != 0) c[j] += cap[3];
                if ((j & 0x10) != 0) c[j] += cap[4];
                if ((j & 0x20) != 0) c[j] += cap[5];
                if ((j & 0x40) != 0) c[j] += cap[6];
                if ((j & 0x80) != 0) c[j] += cap[7];
            }

            // Unlike c[0], ind[0] is a real zero: no inductor means 0 µH.
            ind[0] = 0;
            for (j = 1; j < 256; j++)
            {
                ind[j] = 0;
                if ((j & 0x01) != 0) ind[j] += spulen[0];
                if ((j & 0x02) != 0) ind[j] += spulen[1];
                if ((j & 0x04) != 0) ind[j] += spulen[2];
                if ((j & 0x08) != 0) ind[j] += spulen[3];
                if ((j & 0x10) != 0) ind[j] += spulen[4];
                if ((j & 0x20) != 0) ind[j] += spulen[5];
                if ((j & 0x40) != 0) ind[j] += spulen[6];
                if ((j & 0x80) != 0) ind[j] += spulen[7];
            }

            // The minimum shown is c[1], the smallest single element (about 24.8 pF), because c[0]
            // is the sentinel; "#." rounds to whole numbers.
            tb_minmax.Text = "C: " + c[1].ToString("#.") + "pF ... " + c[255].ToString("#.") + "pF    L: " + ind[0] + "uH ... " + ind[255].ToString("#.") + "uH";
        }






        // ind scroll
        private void tb_ind_Scroll(object sender, EventArgs e)
        {
            // The slider value indexes ind directly and also becomes indidx, so its bits are the
            // inductor pattern sent.
            indsel = ind[tb_ind.Value];
            // "#.#" formats zero as an empty string, so zero is written out.
            if (indsel == 0) lb_ind.Text = "0 uH";
            else lb_ind.Text = indsel.ToString("#.#") + " uH";

            indidx = tb_ind.Value;
            sendTuner();
        }

        // cap scroll
        private void tb_cap_Scroll(object sender, EventArgs e)
        {
            // Slider 0 reads the 10E99 sentinel, which the 100000 limit below catches.
            capsel = c[tb_cap.Value];
            if (capsel < 100000)
                lb_cap.Text = capsel.ToString("#.#") + " pF";
            else
                lb_cap.Text = " --- ";

            // Slider 0 gives capidx 256, which sendTuner treats as no capacitor; slider 1 to 255
            // gives capidx 254 down to 0, whose clear bits switch on the capacitors of c[slider].
            capidx = tb_cap.Value == 0 ? 256 : 255 - tb_cap.Value;
            sendTuner();
        }


        /// <summary>
        /// Rebuilds tunervalue from indidx, capidx and the radio buttons, then sends it. Example:
        /// inductor slider 3 and capacitor slider 5 with C - ANT checked give 0xFC in bits 8–15,
        /// 0x05 in bits 0–7 and bit 17, so 0x2FC05.
        /// </summary>
        private void sendTuner()
        {
            Console.WriteLine("--------------------------------------------------");

            // Cleared first, so only bits set in this call reach the frame.
            tunervalue = 0;

            int i;
            for (i = 0; i < 8; i++)
            {
                // A set bit in indidx leaves word bit i+8 clear, so bits 8–15 carry the complement
                // of indidx; inductor slider 0 gives 0xFF00 there.
                if ((indidx & (1 << i)) != 0)
                    sertx("L" + (i + 1).ToString() + "0");
                else
                {
                    sertx("L" + (i + 1).ToString() + "1");
                    tunervalue |= (uint)(1 << (i + 8));
                }
            }
            // Capacitor slider 0 sets neither side bit and no capacitor bits.
            if (capidx == 256)
            {
                sertx("H0");
                sertx("V0");
            }
            else
            {
                // Exactly one side bit is set: 0x20000 when C - ANT is checked, otherwise 0x10000.
                if (rb_coutp.Checked)
                {
                    sertx("H1");
                    tunervalue |= 0x20000;
                }
                else
                {
                    sertx("V1");
                    tunervalue |= 0x10000;
                }

                for (i = 0; i < 8; i++)
                {
                    // Since capidx is 255 minus the slider, its clear bits are the slider's set
                    // bits, so bits 0–7 equal the capacitor slider value.
                    if ((capidx & (1 << i)) != 0)
                        sertx("C" + (i + 1).ToString() + "0");
                    else
                    {
                        sertx("C" + (i + 1).ToString() + "1");
                        tunervalue |= (uint)(1 << i);
                    }
                }
            }

            shortTX(tunervalue);

        }


        private void sertx(string s)
        {
        }



        /// <summary>
        /// Frames the word as 'K' followed by its three low bytes, least significant first, which
        /// covers all 18 used bits. Write errors, including a port that failed to open, are
        /// swallowed.
        /// </summary>
        private void shortTX(uint val)
        {
            byte[] b = new byte[4];

            b[0] = (byte)'K';
            b[1] = (byte)(val & 0xff);
            b[2] = (byte)((val >> 8) & 0xff);
            b[3] = (byte)((val >> 16) & 0xff);
            try
            {
                serialPort1.Write(b, 0, 4);
            }
            catch
            {
            }

            // X4 pads to at least four hex digits; words with a side bit print five.
            Console.WriteLine("K" + val.ToString("X4"));
        }


        // H or V selector
        private void rb_coutp_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button's handler sends, so switching sides sends once rather
            // than twice.
            if (rb_coutp.Checked)
                sendTuner();
        }

        private void rb_cinp_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_cinp.Checked)
                sendTuner();
        }




        /// <summary>
        /// Maps a band number to its tvarr slot; any unlisted number falls into slot 9, shared with
        /// band 10.
        /// </summary>
        private int bandindex(int band)
        {
            switch (band)
            {
                case 160: return 0;
                case 80: return 1;
                case 60: return 2;
                case 40: return 3;
                case 30: return 4;
                case 20: return 5;
                case 17: return 6;
                case 15: return 7;
                case 12: return 8;
                case 10: return 9;
                default: return 9;
            }
        }

        /// <summary>
        /// Asks Yes/No, then copies the current selection into the band's slot and writes both
        /// config files.
        /// </summary>
        private void save(int band)
        {
            if (MessageBox.Show("SAVE value ?", "SAVE value ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            tvarr[bandindex(band)].L = indidx;
            tvarr[bandindex(band)].C = capidx;
            tvarr[bandindex(band)].Cinp = rb_cinp.Checked;
            tvarr[bandindex(band)].Coutp = rb_coutp.Checked;
            tvarr[bandindex(band)].Lpoti = tb_ind.Value;
            tvarr[bandindex(band)].Cpoti = tb_cap.Value;
            // This is the word from the last sendTuner, which matches the sliders because every
            // change sends.
            tvarr[bandindex(band)].tunervalue = tunervalue;

            saveConfig();
        }

        /// <summary>
        /// indidx and capidx are set before the radio buttons because changing Checked raises
        /// CheckedChanged, which sends at once with the current indices.
        /// </summary>
        private void recall(int band)
        {
            indidx = tvarr[bandindex(band)].L;
            capidx = tvarr[bandindex(band)].C;
            rb_cinp.Checked = tvarr[bandindex(band)].Cinp;
            rb_coutp.Checked = tvarr[bandindex(band)].Coutp;
            // Setting Value from code does not raise the Scroll handlers, so the labels are
            // refreshed below; a stored value outside 0–255 makes this assignment throw.
            tb_ind.Value = tvarr[bandindex(band)].Lpoti;
            tb_cap.Value = tvarr[bandindex(band)].Cpoti;

            if (ind[tb_ind.Value] == 0) lb_ind.Text = "0 uH";
            else lb_ind.Text = ind[tb_ind.Value].ToString("#.#") + " uH";

            if (c[tb_cap.Value] < 100000)
                lb_cap.Text = c[tb_cap.Value].ToString("#.#") + " pF";
            else
                lb_cap.Text = " --- ";

            // This final send covers a recall where neither radio button changed.
            sendTuner();
        }

        private void bt_s160_Click(object sender, EventArgs e){ save(160); }
        private void bt_s80_Click(object sender, EventArgs e) { save(80); }
        private void bt_s60_Click(object sender, EventArgs e) { save(60); }
        private void bt_s40_Click(object sender, EventArgs e) { save(40); }
        private void bt_s30_Click(object sender, EventArgs e) { save(30); }
        private void bt_s20_Click(object sender, EventArgs e) { save(20); }
        private void bt_s17_Click(object sender, EventArgs e) { save(17); }
        private void bt_s15_Click(object sender, EventArgs e) { save(15); }
        private void bt_s12_Click(object sender, EventArgs e) { save(12); }
        private void bt_s10_Click(object sender, EventArgs e) { save(10); }

        private void bt_r160_Click(object sender, EventArgs e) { recall(160); }
        private void bt_r80_Click(object sender, EventArgs e) { recall(80); }
        private void bt_r60_Click(object sender, EventArgs e) { recall(60); }
        private void bt_r40_Click(object sender, EventArgs e) { recall(40); }
        private void bt_r30_Click(object sender, EventArgs e) { recall(30); }
        private void bt_r20_Click(object sender, EventArgs e) { recall(20); }
        private void bt_r17_Click(object sender, EventArgs e) { recall(17); }
        private void bt_r15_Click(object sender, EventArgs e) { recall(15); }
        private void bt_r12_Click(object sender, EventArgs e) { recall(12); }
        private void bt_r10_Click(object sender, EventArgs e) { recall(10); }

        /// <summary>
        /// The startup directory joined with '/' when ostype is non-zero, otherwise the per-user
        /// application data folder joined with '\'.
        /// </summary>
        public string myFilePath(String file)
        {
            if(ostype!=0)
            return cwd+"/"+file;
            return System.Windows.Forms.Application.UserAppDataPath+"\\"+file;
        }

        // ------------------ write config file ------------------------
        private void saveConfig()
        {
            try
            {
                Console.WriteLine("write: " + myFilePath("tune.cfg"));
               
                // Layout: the port name, then six lines per slot (C, L, Cpoti, Lpoti, Cinp, Coutp,
                // booleans as 1/0), 61 lines in all; readConfig reads the same order.
                using (StreamWriter sw = new StreamWriter(myFilePath("tune.cfg")))
                {
                    sw.WriteLine(tb_serport.Text);
                    int i;
                    for (i = 0; i < 10; i++)
                    {
                        sw.WriteLine(tvarr[i].C.ToString());
                        sw.WriteLine(tvarr[i].L.ToString());
                        sw.WriteLine(tvarr[i].Cpoti.ToString());
                        sw.WriteLine(tvarr[i].Lpoti.ToString());
                        sw.WriteLine(tvarr[i].Cinp ? "1" : "0");
                        sw.WriteLine(tvarr[i].Coutp ? "1" : "0");
                    }
                }

                // Tuner words go to a separate file, one decimal line per slot.
                using (StreamWriter sw = new StreamWriter(myFilePath("tunervalues.num")))
                {
                    int i;
                    for (i = 0; i < 10; i++)
                    {
                        sw.WriteLine(tvarr[i].tunervalue.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(myFilePath("tune.cfg") + " kann nicht geschrieben werden: " + e.ToString());
                // Re-reading the old files now would drop the band values just saved in memory.
                status_info.Text = "config file write error";
                return;
            }
            // Re-reading after a written save refreshes the recall button colours.
            readConfig();

        }


        // --------------------- read config file ------------------------
        private void readConfig()
        {
            // A missing file or an unparsable line ends the read there; slots read before it keep
            // their new values, later ones keep what they had.
            try
            {
                Console.WriteLine("read: " + myFilePath("tune.cfg"));
                using (StreamReader sr = new StreamReader(myFilePath("tune.cfg")))
                {
                    // ReadString yields " " at end of file, which Convert.ToInt32 rejects, so a
                    // short file ends in the catch.
                    tb_serport.Text = ReadString(sr);
                    int i;
                    for (i = 0; i < 10; i++)
                    {
                        tvarr[i].C = Convert.ToInt32(ReadString(sr));
                        tvarr[i].L = Convert.ToInt32(ReadString(sr));
                        tvarr[i].Cpoti = Convert.ToInt32(ReadString(sr));
                        tvarr[i].Lpoti = Convert.ToInt32(ReadString(sr));
                        // Any text other than "1" reads as false.
                        tvarr[i].Cinp = ReadString(sr) == "1";
                        tvarr[i].Coutp = ReadString(sr) == "1";
                    }

                }
            }
            catch
            {
                Console.WriteLine(myFilePath("tune.cfg") + " kann nicht gelesen werden");
            }



            //----------------- tunervalues --------------------------

            try
            {
                Console.WriteLine("read: " + myFilePath("tunervalues.num"));
                // Each non-zero word turns its recall button green; this code only sets colours
                // and never resets them. A word of 0 (inductor slider 255, capacitor slider 0)
                // leaves the button uncoloured.
                using (StreamReader sr2 = new StreamReader(myFilePath("tunervalues.num")))
                {
                    int i;
                    for (i = 0; i < 10; i++)
                    {
                        uint v = Convert.ToUInt32(ReadString(sr2));
                        tvarr[i].tunervalue = v;
                        Console.WriteLine(i.ToString()+" "+v.ToString());

                        if (v != 0)
                        {
                            switch (i)
                            {
                                case 0: bt_r160.BackColor = System.Drawing.Color.Green; break;
                                case 1: bt_r80.BackColor = System.Drawing.Color.Green; break;
                                case 2: bt_r60.BackColor = System.Drawing.Color.Green; break;
                                case 3: bt_r40.BackColor = System.Drawing.Color.Green; break;
                                case 4: bt_r30.BackColor = System.Drawing.Color.Green; break;
                                case 5: bt_r20.BackColor = System.Drawing.Color.Green; break;
                                case 6: bt_r17.BackColor = System.Drawing.Color.Green; break;
                                case 7: bt_r15.BackColor = System.Drawing.Color.Green; break;
                                case 8: bt_r12.BackColor = System.Drawing.Color.Green; break;
                                case 9: bt_r10.BackColor = System.Drawing.Color.Green; break;

                            }
                        }
                    }

                }

            }
            catch
            {
                // no tunervalues - do nothing ;-)
            }

        }

        /// <summary>
        /// Returns the next line, or a single space at end of file so callers never get null.
        /// </summary>
        private String ReadString(StreamReader sr)
        {
            string r = sr.ReadLine();
            if (r != null)
                return r;
            else
                return " ";
        }




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tb_serport = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status_info = new System.Windows.Forms.ToolStripStatusLabel();
            this.tb_minmax = new System.Windows.Forms.TextBox();
            this.tb_ind = new System.Windows.Forms.TrackBar();
            this.lb_ind = new System.Windows.Forms.Label();
            this.lb_cap = new System.Windows.Forms.Label();
            this.tb_cap = new System.Windows.Forms.TrackBar();
            this.rb_cinp = new System.Windows.Forms.RadioButton();
            this.rb_coutp = new System.Windows.Forms.RadioButton();
            this.bt_s160 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_s80 = new System.Windows.Forms.Button();
            this.bt_s60 = new System.Windows.Forms.Button();
            this.bt_s40 = new System.Windows.Forms.Button();
            this.bt_s15 = new System.Windows.Forms.Button();
            this.bt_s17 = new System.Windows.Forms.Button();
            this.bt_s20 = new System.Windows.Forms.Button();
            this.bt_s30 = new System.Windows.Forms.Button();
            this.bt_s10 = new System.Windows.Forms.Button();
            this.bt_s12 = new System.Windows.Forms.Button();
            this.bt_r10 = new System.Windows.Forms.Button();
            this.bt_r12 = new System.Windows.Forms.Button();
            this.bt_r15 = new System.Windows.Forms.Button();
            this.bt_r17 = new System.Windows.Forms.Button();
            this.bt_r20 = new System.Windows.Forms.Button();
            this.bt_r30 = new System.Windows.Forms.Button();
            this.bt_r40 = new System.Windows.Forms.Button();
            this.bt_r60 = new System.Windows.Forms.Button();
            this.bt_r80 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.bt_r160 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_cap)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 1200;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Ser.Port:";
            // 
            // tb_serport
            // 
            this.tb_serport.Location = new System.Drawing.Point(68, 16);
            this.tb_serport.Name = "tb_serport";
            this.tb_serport.Size = new System.Drawing.Size(114, 20);
            this.tb_serport.TabIndex = 1;
            this.tb_serport.Text = "/dev/ttyUSB0";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_info});
            this.statusStrip1.Location = new System.Drawing.Point(0, 386);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(638, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status_info
            // 
            this.status_info.Name = "status_info";
            this.status_info.Size = new System.Drawing.Size(22, 17);
            this.status_info.Text = "---";
            // 
            // tb_minmax
            // 
            this.tb_minmax.Location = new System.Drawing.Point(188, 16);
            this.tb_minmax.Name = "tb_minmax";
            this.tb_minmax.ReadOnly = true;
            this.tb_minmax.Size = new System.Drawing.Size(439, 20);
            this.tb_minmax.TabIndex = 3;
            // 
            // tb_ind
            // 
            this.tb_ind.Location = new System.Drawing.Point(68, 104);
            this.tb_ind.Maximum = 255;
            this.tb_ind.Name = "tb_ind";
            this.tb_ind.Size = new System.Drawing.Size(509, 45);
            this.tb_ind.TabIndex = 4;
            this.tb_ind.TickFrequency = 5;
            this.tb_ind.Scroll += new System.EventHandler(this.tb_ind_Scroll);
            // 
            // lb_ind
            // 
            this.lb_ind.AutoSize = true;
            this.lb_ind.Location = new System.Drawing.Point(272, 88);
            this.lb_ind.Name = "lb_ind";
            this.lb_ind.Size = new System.Drawing.Size(21, 13);
            this.lb_ind.TabIndex = 5;
            this.lb_ind.Text = "uH";
            // 
            // lb_cap
            // 
            this.lb_cap.AutoSize = true;
            this.lb_cap.Location = new System.Drawing.Point(272, 158);
            this.lb_cap.Name = "lb_cap";
            this.lb_cap.Size = new System.Drawing.Size(19, 13);
            this.lb_cap.TabIndex = 7;
            this.lb_cap.Text = "pF";
            // 
            // tb_cap
            // 
            this.tb_cap.Location = new System.Drawing.Point(68, 174);
            this.tb_cap.Maximum = 255;
            this.tb_cap.Name = "tb_cap";
            this.tb_cap.Size = new System.Drawing.Size(509, 45);
            this.tb_cap.TabIndex = 6;
            this.tb_cap.TickFrequency = 5;
            this.tb_cap.Scroll += new System.EventHandler(this.tb_cap_Scroll);
            // 
            // rb_cinp
            // 
            this.rb_cinp.AutoSize = true;
            this.rb_cinp.Location = new System.Drawing.Point(77, 244);
            this.rb_cinp.Name = "rb_cinp";
            this.rb_cinp.Size = new System.Drawing.Size(63, 17);
            this.rb_cinp.TabIndex = 8;
            this.rb_cinp.Text = "C - TRX";
            this.rb_cinp.UseVisualStyleBackColor = true;
            this.rb_cinp.CheckedChanged += new System.EventHandler(this.rb_cinp_CheckedChanged);
            // 
            // rb_coutp
            // 
            this.rb_coutp.AutoSize = true;
            this.rb_coutp.Checked = true;
            this.rb_coutp.Location = new System.Drawing.Point(492, 244);
            this.rb_coutp.Name = "rb_coutp";
            this.rb_coutp.Size = new System.Drawing.Size(63, 17);
            this.rb_coutp.TabIndex = 9;
            this.rb_coutp.TabStop = true;
            this.rb_coutp.Text = "C - ANT";
            this.rb_coutp.UseVisualStyleBackColor = true;
            this.rb_coutp.CheckedChanged += new System.EventHandler(this.rb_coutp_CheckedChanged);
            // 
            // bt_s160
            // 
            this.bt_s160.Location = new System.Drawing.Point(107, 291);
            this.bt_s160.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s160.Name = "bt_s160";
            this.bt_s160.Size = new System.Drawing.Size(42, 19);
            this.bt_s160.TabIndex = 10;
            this.bt_s160.Text = "160";
            this.bt_s160.UseVisualStyleBackColor = true;
            this.bt_s160.Click += new System.EventHandler(this.bt_s160_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 293);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "SAVE";
            // 
            // bt_s80
            // 
            this.bt_s80.Location = new System.Drawing.Point(153, 291);
            this.bt_s80.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s80.Name = "bt_s80";
            this.bt_s80.Size = new System.Drawing.Size(42, 19);
            this.bt_s80.TabIndex = 12;
            this.bt_s80.Text = "80";
            this.bt_s80.UseVisualStyleBackColor = true;
            this.bt_s80.Click += new System.EventHandler(this.bt_s80_Click);
            // 
            // bt_s60
            // 
            this.bt_s60.Location = new System.Drawing.Point(199, 291);
            this.bt_s60.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s60.Name = "bt_s60";
            this.bt_s60.Size = new System.Drawing.Size(42, 19);
            this.bt_s60.TabIndex = 13;
            this.bt_s60.Text = "60";
            this.bt_s60.UseVisualStyleBackColor = true;
            this.bt_s60.Click += new System.EventHandler(this.bt_s60_Click);
            // 
            // bt_s40
            // 
            this.bt_s40.Location = new System.Drawing.Point(245, 291);
            this.bt_s40.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s40.Name = "bt_s40";
            this.bt_s40.Size = new System.Drawing.Size(42, 19);
            this.bt_s40.TabIndex = 14;
            this.bt_s40.Text = "40";
            this.bt_s40.UseVisualStyleBackColor = true;
            this.bt_s40.Click += new System.EventHandler(this.bt_s40_Click);
            // 
            // bt_s15
            // 
            this.bt_s15.Location = new System.Drawing.Point(429, 291);
            this.bt_s15.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s15.Name = "bt_s15";
            this.bt_s15.Size = new System.Drawing.Size(42, 19);
            this.bt_s15.TabIndex = 18;
            this.bt_s15.Text = "15";
            this.bt_s15.UseVisualStyleBackColor = true;
            this.bt_s15.Click += new System.EventHandler(this.bt_s15_Click);
            // 
            // bt_s17
            // 
            this.bt_s17.Location = new System.Drawing.Point(383, 291);
            this.bt_s17.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s17.Name = "bt_s17";
            this.bt_s17.Size = new System.Drawing.Size(42, 19);
            this.bt_s17.TabIndex = 17;
            this.bt_s17.Text = "17";
            this.bt_s17.UseVisualStyleBackColor = true;
            this.bt_s17.Click += new System.EventHandler(this.bt_s17_Click);
            // 
            // bt_s20
            // 
            this.bt_s20.Location = new System.Drawing.Point(337, 291);
            this.bt_s20.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s20.Name = "bt_s20";
            this.bt_s20.Size = new System.Drawing.Size(42, 19);
            this.bt_s20.TabIndex = 16;
            this.bt_s20.Text = "20";
            this.bt_s20.UseVisualStyleBackColor = true;
            this.bt_s20.Click += new System.EventHandler(this.bt_s20_Click);
            // 
            // bt_s30
            // 
            this.bt_s30.Location = new System.Drawing.Point(291, 291);
            this.bt_s30.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s30.Name = "bt_s30";
            this.bt_s30.Size = new System.Drawing.Size(42, 19);
            this.bt_s30.TabIndex = 15;
            this.bt_s30.Text = "30";
            this.bt_s30.UseVisualStyleBackColor = true;
            this.bt_s30.Click += new System.EventHandler(this.bt_s30_Click);
            // 
            // bt_s10
            // 
            this.bt_s10.Location = new System.Drawing.Point(521, 291);
            this.bt_s10.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s10.Name = "bt_s10";
            this.bt_s10.Size = new System.Drawing.Size(42, 19);
            this.bt_s10.TabIndex = 20;
            this.bt_s10.Text = "10";
            this.bt_s10.UseVisualStyleBackColor = true;
            this.bt_s10.Click += new System.EventHandler(this.bt_s10_Click);
            // 
            // bt_s12
            // 
            this.bt_s12.Location = new System.Drawing.Point(475, 291);
            this.bt_s12.Margin = new System.Windows.Forms.Padding(2);
            this.bt_s12.Name = "bt_s12";
            this.bt_s12.Size = new System.Drawing.Size(42, 19);
            this.bt_s12.TabIndex = 19;
            this.bt_s12.Text = "12";
            this.bt_s12.UseVisualStyleBackColor = true;
            this.bt_s12.Click += new System.EventHandler(this.bt_s12_Click);
            // 
            // bt_r10
            // 
            this.bt_r10.Location = new System.Drawing.Point(521, 336);
            this.bt_r10.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r10.Name = "bt_r10";
            this.bt_r10.Size = new System.Drawing.Size(42, 19);
            this.bt_r10.TabIndex = 31;
            this.bt_r10.Text = "10";
            this.bt_r10.UseVisualStyleBackColor = true;
            this.bt_r10.Click += new System.EventHandler(this.bt_r10_Click);
            // 
            // bt_r12
            // 
            this.bt_r12.Location = new System.Drawing.Point(475, 336);
            this.bt_r12.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r12.Name = "bt_r12";
            this.bt_r12.Size = new System.Drawing.Size(42, 19);
            this.bt_r12.TabIndex = 30;
            this.bt_r12.Text = "12";
            this.bt_r12.UseVisualStyleBackColor = true;
            this.bt_r12.Click += new System.EventHandler(this.bt_r12_Click);
            // 
            // bt_r15
            // 
            this.bt_r15.Location = new System.Drawing.Point(429, 336);
            this.bt_r15.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r15.Name = "bt_r15";
            this.bt_r15.Size = new System.Drawing.Size(42, 19);
            this.bt_r15.TabIndex = 29;
            this.bt_r15.Text = "15";
            this.bt_r15.UseVisualStyleBackColor = true;
            this.bt_r15.Click += new System.EventHandler(this.bt_r15_Click);
            // 
            // bt_r17
            // 
            this.bt_r17.Location = new System.Drawing.Point(383, 336);
            this.bt_r17.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r17.Name = "bt_r17";
            this.bt_r17.Size = new System.Drawing.Size(42, 19);
            this.bt_r17.TabIndex = 28;
            this.bt_r17.Text = "17";
            this.bt_r17.UseVisualStyleBackColor = true;
            this.bt_r17.Click += new System.EventHandler(this.bt_r17_Click);
            // 
            // bt_r20
            // 
            this.bt_r20.Location = new System.Drawing.Point(337, 336);
            this.bt_r20.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r20.Name = "bt_r20";
            this.bt_r20.Size = new System.Drawing.Size(42, 19);
            this.bt_r20.TabIndex = 27;
            this.bt_r20.Text = "20";
            this.bt_r20.UseVisualStyleBackColor = true;
            this.bt_r20.Click += new System.EventHandler(this.bt_r20_Click);
            // 
            // bt_r30
            // 
            this.bt_r30.Location = new System.Drawing.Point(291, 336);
            this.bt_r30.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r30.Name = "bt_r30";
            this.bt_r30.Size = new System.Drawing.Size(42, 19);
            this.bt_r30.TabIndex = 26;
            this.bt_r30.Text = "30";
            this.bt_r30.UseVisualStyleBackColor = true;
            this.bt_r30.Click += new System.EventHandler(this.bt_r30_Click);
            // 
            // bt_r40
            // 
            this.bt_r40.Location = new System.Drawing.Point(245, 336);
            this.bt_r40.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r40.Name = "bt_r40";
            this.bt_r40.Size = new System.Drawing.Size(42, 19);
            this.bt_r40.TabIndex = 25;
            this.bt_r40.Text = "40";
            this.bt_r40.UseVisualStyleBackColor = true;
            this.bt_r40.Click += new System.EventHandler(this.bt_r40_Click);
            // 
            // bt_r60
            // 
            this.bt_r60.Location = new System.Drawing.Point(199, 336);
            this.bt_r60.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r60.Name = "bt_r60";
            this.bt_r60.Size = new System.Drawing.Size(42, 19);
            this.bt_r60.TabIndex = 24;
            this.bt_r60.Text = "60";
            this.bt_r60.UseVisualStyleBackColor = true;
            this.bt_r60.Click += new System.EventHandler(this.bt_r60_Click);
            // 
            // bt_r80
            // 
            this.bt_r80.Location = new System.Drawing.Point(153, 336);
            this.bt_r80.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r80.Name = "bt_r80";
            this.bt_r80.Size = new System.Drawing.Size(42, 19);
            this.bt_r80.TabIndex = 23;
            this.bt_r80.Text = "80";
            this.bt_r80.UseVisualStyleBackColor = true;
            this.bt_r80.Click += new System.EventHandler(this.bt_r80_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 337);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "RECALL";
            // 
            // bt_r160
            // 
            this.bt_r160.Location = new System.Drawing.Point(107, 336);
            this.bt_r160.Margin = new System.Windows.Forms.Padding(2);
            this.bt_r160.Name = "bt_r160";
            this.bt_r160.Size = new System.Drawing.Size(42, 19);
            this.bt_r160.TabIndex = 21;
            this.bt_r160.Text = "160";
            this.bt_r160.UseVisualStyleBackColor = true;
            this.bt_r160.Click += new System.EventHandler(this.bt_r160_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(261, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "nach Aenderung des ser.Ports diese SW neu starten !";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(68, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(262, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "Windows: COMx  Linux: /dev/ttyUSBx  x=Portnummer";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(591, 373);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 12);
            this.label6.TabIndex = 34;
            this.label6.Text = "NORMETIA";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 408);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bt_r10);
            this.Controls.Add(this.bt_r12);
            this.Controls.Add(this.bt_r15);
            this.Controls.Add(this.bt_r17);
            this.Controls.Add(this.bt_r20);
            this.Controls.Add(this.bt_r30);
            this.Controls.Add(this.bt_r40);
            this.Controls.Add(this.bt_r60);
            this.Controls.Add(this.bt_r80);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bt_r160);
            this.Controls.Add(this.bt_s10);
            this.Controls.Add(this.bt_s12);
            this.Controls.Add(this.bt_s15);
            this.Controls.Add(this.bt_s17);
            this.Controls.Add(this.bt_s20);
            this.Controls.Add(this.bt_s30);
            this.Controls.Add(this.bt_s40);
            this.Controls.Add(this.bt_s60);
            this.Controls.Add(this.bt_s80);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_s160);
            this.Controls.Add(this.rb_coutp);
            this.Controls.Add(this.rb_cinp);
            this.Controls.Add(this.lb_cap);
            this.Controls.Add(this.tb_cap);
            this.Controls.Add(this.lb_ind);
            this.Controls.Add(this.tb_ind);
            this.Controls.Add(this.tb_minmax);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tb_serport);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "TUNER CONTROL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_cap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Opened once at startup by openserport at the 1200 baud set in InitializeComponent.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_serport;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status_info;
        private System.Windows.Forms.TextBox tb_minmax;
        private System.Windows.Forms.TrackBar tb_ind;
        private System.Windows.Forms.Label lb_ind;
        private System.Windows.Forms.Label lb_cap;
        private System.Windows.Forms.TrackBar tb_cap;
        private System.Windows.Forms.RadioButton rb_cinp;
        private System.Windows.Forms.RadioButton rb_coutp;
        private System.Windows.Forms.Button bt_s160;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_s80;
        private System.Windows.Forms.Button bt_s60;
        private System.Windows.Forms.Button bt_s40;
        private System.Windows.Forms.Button bt_s15;
        private System.Windows.Forms.Button bt_s17;
        private System.Windows.Forms.Button bt_s20;
        private System.Windows.Forms.Button bt_s30;
        private System.Windows.Forms.Button bt_s10;
        private System.Windows.Forms.Button bt_s12;
        private System.Windows.Forms.Button bt_r10;
        private System.Windows.Forms.Button bt_r12;
        private System.Windows.Forms.Button bt_r15;
        private System.Windows.Forms.Button bt_r17;
        private System.Windows.Forms.Button bt_r20;
        private System.Windows.Forms.Button bt_r30;
        private System.Windows.Forms.Button bt_r40;
        private System.Windows.Forms.Button bt_r60;
        private System.Windows.Forms.Button bt_r80;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bt_r160;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Closing writes the slots and the port name without asking, so a port name typed now is
        /// used at the next start.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveConfig();
        }
    }
}
