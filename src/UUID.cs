/*
 * Builds a device identifier string on Windows CE by sending the HAL device-ID control code to
 * KernelIoControl. GetDeviceUUID writes the buffer's size into its first four bytes, then retries
 * with a larger buffer whenever the kernel reports it is too small. It then reads offset and
 * length pairs from the returned header and joins the serial bytes and the other ID bytes as
 * lowercase hex.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace quickorder
{
    // http://support.microsoft.com/kb/818925
    public class UUID
    {
        private const int ERROR_NOT_SUPPORTED = 50;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        /// <summary>
        /// The control code works out to (0x101 &lt;&lt; 16) | (21 &lt;&lt; 2) = 0x01010000 | 0x54
        /// = 0x01010054.
        /// </summary>
        private static int METHOD_BUFFERED = 0,
                        FILE_ANY_ACCESS = 0,
                        FILE_DEVICE_HAL = 0x00000101,
                        IOCTL_HAL_GET_DEVICEID = (FILE_DEVICE_HAL << 16) | (FILE_ANY_ACCESS << 14) | (21 << 2) | METHOD_BUFFERED;

        [DllImport("coredll.dll", EntryPoint = "KernelIoControl", SetLastError = true)]
        private static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

        public static string GetDeviceUUID()
        {
            byte[] outBuffer = new byte[64];
            int outsize;
            bool success = false;

            // Format the buffer
            int size = outBuffer.Length;
            // The first four bytes tell the kernel how much room the buffer has.
            BitConverter.GetBytes(size).CopyTo(outBuffer, 0);

            // Make the kernel call
            outsize = 0;
            // The loop repeats only after an insufficient-buffer error, because every other
            // failure throws.
            while (!success)
            {
                if (KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, outBuffer, size, ref outsize))
                    success = true;
                else
                {
                    int err = Marshal.GetLastWin32Error();

                    switch (err)
                    {
                        case ERROR_NOT_SUPPORTED:
                            throw new NotSupportedException("IOCTL_HAL_GET_DEVICEID is not supported on this device",
                                new Win32Exception(err));
                        case ERROR_INSUFFICIENT_BUFFER:
                            //indicates that the output buffer is not big enough; read the output bytes to determine how
                            // many bytes we actually need
                            size = BitConverter.ToInt32(outBuffer, 0);
                            // The kernel has put the required length in the first four bytes, and
                            // the new buffer carries that length in its own header before the
                            // retry.
                            outBuffer = new byte[size];
                            BitConverter.GetBytes(size).CopyTo(outBuffer, 0);
                            break;
                        default:
                            throw new Win32Exception(err, "Unexpected error");
                    }
                }
            }

            // Decode output buffer
            int OutOffset = BitConverter.ToInt32(outBuffer, 4);
            // The header words at bytes 4, 8, 12 and 16 locate two ID sections inside this same
            // buffer.
            int OutSize = BitConverter.ToInt32(outBuffer, 8);
            int SerialOffset = BitConverter.ToInt32(outBuffer, 12);
            int SerialSize = BitConverter.ToInt32(outBuffer, 16);

            StringBuilder sb = new StringBuilder();

            // Serial bytes come first, two hex digits each, so a byte 0x0A becomes "0A" and then
            // "0a" after ToLower.
            for (int i = SerialOffset; i < SerialOffset + SerialSize; i++)
            {
                sb.Append(string.Format("{0:X2}", outBuffer[i]));
            }
            
            for (int i = OutOffset; i < OutOffset + OutSize; i++)
            {
                sb.Append(string.Format("{0:X2}", outBuffer[i]));
            }

            return sb.ToString().ToLower();
        }
    }
}
