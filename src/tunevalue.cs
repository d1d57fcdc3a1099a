namespace tune
{
    /// <summary>
    /// One band's stored tuner setting. A slot never saved recalls the state the form starts in:
    /// sliders at 0, capidx 256 (no capacitor), "C - ANT" checked, stored frame 0.
    /// </summary>
    public class tunevalue
    {
        public int L = 0;
        public int C = 256;
        public int Lpoti = 0;
        public int Cpoti = 0;
        public bool Cinp = false;
        public bool Coutp = true;
        public uint tunervalue = 0;
    }
}
