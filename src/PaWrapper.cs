/*
 * Declares PortAudio entry points from the native portaudio_x64.dll for C# callers, together with
 * managed mirrors of its structs, flags, result codes and stream callback. Most functions return
 * PortAudio's int error codes unchanged. Two helpers turn the native pointers returned for device
 * info and error text into a managed struct and a string. A typical stream opens with
 * Pa_Initialize, then Pa_OpenStream, Pa_StartStream, Pa_StopStream and Pa_CloseStream, and ends
 * with Pa_Terminate.
 */
using System;
using System.Runtime.InteropServices;

namespace WelviTor
{
    /// <summary>
    /// Port Audio C# Wrapper and abstraction.
    /// This is in portaudio_x64.dll.
    /// </summary>
    public class PaWrapper
    {
        #region Dll-Imports

        /// <summary>
        /// Every import below loads from this library name, so the 64-bit DLL has to be found at
        /// run time.
        /// </summary>
        const string dll = @"portaudio_x64.dll";

        [DllImport(dll, EntryPoint = "Pa_CloseStream")]

        public static extern int Pa_CloseStream(IntPtr stream);

        [DllImport(dll, EntryPoint = "Pa_GetDefaultInputDevice")]
        public static extern int Pa_GetDefaultInputDevice();

        [DllImport(dll, EntryPoint = "Pa_GetDeviceCount")]
        public static extern int Pa_GetDeviceCount();

        /// <summary>
        /// Returns a raw pointer to a native struct; Pa_GetDeviceInfo below marshals it into
        /// PaDeviceInfo.
        /// </summary>
        [DllImport(dll, EntryPoint = "Pa_GetDeviceInfo")]
        public static extern IntPtr Typeless_Pa_GetDeviceInfo(int device);

        [DllImport(dll, EntryPoint = "Pa_GetErrorText")]
        public static extern IntPtr Typeless_Pa_GetErrorText(int errorCode);

        [DllImport(dll, EntryPoint = "Pa_Initialize")]
        public static extern int Pa_Initialize();

        /// <summary>
        /// The parameter blocks are IntPtr so a caller can pass a marshalled PaStreamParameters or
        /// IntPtr.Zero for an unused direction. The delegate passed as streamCallback must stay
        /// referenced for as long as the stream runs, because native code keeps calling it after
        /// this call returns.
        /// </summary>
        [DllImport(dll, EntryPoint = "Pa_OpenStream")]

        public static extern int Pa_OpenStream(
            out IntPtr stream,
            IntPtr inputParameters,
            IntPtr outputParameters,
            double sampleRate,
            uint framesPerBuffer,
            PaStreamFlags streamFlags,
            PaStreamCallbackDelegate streamCallback,
            IntPtr userData);

        [DllImport(dll, EntryPoint = "Pa_StartStream")]

        public static extern int Pa_StartStream(IntPtr stream);

        [DllImport(dll, EntryPoint = "Pa_StopStream")]

        public static extern int Pa_StopStream(IntPtr stream);

        [DllImport(dll, EntryPoint = "Pa_Terminate")]
        public static extern int Pa_Terminate();

        [DllImport(dll, EntryPoint = "Pa_IsFormatSupported")]
        public static extern int Pa_IsFormatSupported(
            IntPtr inputParameters,
            IntPtr outputParameters,
            double sampleRate);

        #endregion Dll-Imports

        #region Structs

        /// <summary>
        /// Marshalled field by field, so the field order must match PortAudio's native struct; C#
        /// structs use sequential layout by default.
        /// </summary>
        public struct PaStreamParameters
        {
            public int device;
            public int channelCount;
            public PaSampleFormat sampleFormat;
            public double suggestedLatency;
            public IntPtr hostApiSpecificStreamInfo;

            public override string ToString()
            {
                return

                    "[" + GetType().Name + "]"
                    + "\ndevice: " + device
                    + "\nchannelCount: " + channelCount
                    + "\nsampleFormat: " + sampleFormat
                    + "\nsuggestedLatency: " + suggestedLatency;
            }
        }

        /// <summary>
        /// Filled from native memory by Pa_GetDeviceInfo; the LPStr marshalling turns the native
        /// char pointer into a managed string.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PaDeviceInfo
        {
            public int structVersion;
            [MarshalAs(UnmanagedType.LPStr)]
            public string name;
            public int hostApi;
            public int maxInputChannels;
            public int maxOutputChannels;
            public double defaultLowInputLatency;
            public double defaultLowOutputLatency;
            public double defaultHighInputLatency;
            public double defaultHighOutputLatency;
            public double defaultSampleRate;
        }

        #endregion Structs

        #region Enums

        /// <summary>
        /// Bit values that can be combined with OR, for example paInt16 together with
        /// paNonInterleaved for separate per-channel buffers.
        /// </summary>
        public enum PaSampleFormat : uint
        {
            paFloat32 = 0x00000001,
            paInt32 = 0x00000002,
            paInt24 = 0x00000004,
            paInt16 = 0x00000008,
            paInt8 = 0x00000010,
            paUInt8 = 0x00000020,
            paCustomFormat = 0x00010000,
            paNonInterleaved = 0x80000000
        }

        /// <summary>
        /// Flags for Pa_OpenStream; the upper 16 bits are reserved for host-specific flags.
        /// </summary>
        public enum PaStreamFlags : uint
        {
            paNoFlag = 0,
            paClipOff = 0x0001,
            paDitherOff = 0x0002,
            paNeverDropInput = 0x0004,
            paPrimeOutputBuffersUsingStreamCallback = 0x0008,
            paPlatformSpecificFlags = 0xFFFF0000
        }

        /// <summary>
        /// Status bits that PortAudio passes to the stream callback on each call.
        /// </summary>
        public enum PaStreamCallbackFlags : uint
        {
            paInputUnderflow = 0x0001,
            paInputOverflow = 0x0002,
            paOutputUnderflow = 0x0004,
            paOutputOverflow = 0x0008,
            paPrimingOutput = 0x0010,
        }

        /// <summary>
        /// Returned by the stream callback: paContinue keeps the stream running, while the other
        /// two values end it.
        /// </summary>
        public enum PaStreamCallbackResult : uint
        {
            paContinue = 0,
            paComplete = 1,
            paAbort = 2
        }

        #endregion Enums

        #region Delegates

        /// <summary>
        /// Cdecl matches the native calling convention; timeInfo comes by ref because the native
        /// side passes a pointer to the struct.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate PaStreamCallbackResult PaStreamCallbackDelegate(
            IntPtr input,
            IntPtr output,
            uint frameCount,
            ref PaStreamCallbackTimeInfo timeInfo,
            PaStreamCallbackFlags statusFlags,
            IntPtr userData);

        #endregion Delegates

        /// <summary>
        /// Private fields only keep the native layout in memory; managed code cannot read them.
        /// </summary>
        public struct PaStreamCallbackTimeInfo
        {
            double inputBufferAdcTime;
            double currentTime;
            double outputBufferDacTime;
        }

        #region Static Methods

        /// <summary>
        /// Copies the native device struct into a managed PaDeviceInfo value.
        /// </summary>
        public static PaDeviceInfo Pa_GetDeviceInfo(int device)
        {
            IntPtr ptrInfo = Typeless_Pa_GetDeviceInfo(device);

            return (PaDeviceInfo)Marshal.PtrToStructure(ptrInfo, typeof(PaDeviceInfo));
        }

        /// <summary>
        /// Builds a managed string from the null-terminated ANSI text returned for an error code.
        /// </summary>
        public static string Pa_GetErrorText(int errorCode)
        {
            IntPtr ptrErrorText = Typeless_Pa_GetErrorText(errorCode);

            return Marshal.PtrToStringAnsi(ptrErrorText);
        }

        #endregion Static Methods
    }
}
