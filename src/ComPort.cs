namespace OblaRio
{
    /// <summary>
    /// A serial port found on the machine, with the USB vendor and product IDs of its device.
    /// </summary>
    public class ComPort
    {
        public string name;
        public string vid;
        public string pid;
        public string description;
    }
}
