// Stand-in for the DSC USB driver (DSCUSBDrv_dotnet), a vendor library for a device that cannot
// be had here. It holds only the members MainForm.Dispose calls and sees no USB device.
namespace DSCUSBDrv_dotnet
{
    public class DSCUSB
    {
        // Number of DSC USB devices the driver can command; none are attached here.
        public int CommandDevices()
        {
            return 0;
        }

        public void JR205Close(int deviceHandle)
        {
        }

        public void Dispose()
        {
        }
    }
}
