// Stand-in for the outside Seer.BaseLibCS library: logging, byte and time helpers, and the ID lookup
// that the library's caller hands in. Only the members that Lpr.Core calls are here.
namespace Seer.BaseLibCS
{
    using System;
    using System.Buffers.Binary;

    /// <summary>
    /// Writes logged exceptions to standard error.
    /// </summary>
    public static class AILog
    {
        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="exception">The exception to log.</param>
        public static void Log(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    /// <summary>
    /// Reads little-endian numbers out of byte buffers, whatever the machine's byte order.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Reads an Int32 at the offset.
        /// </summary>
        public static void ByteToInt(byte[] data, int offset, out int value)
        {
            value = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(offset, sizeof(int)));
        }

        /// <summary>
        /// Reads an Int64 at the offset.
        /// </summary>
        public static void ByteToLong(byte[] data, int offset, out long value)
        {
            value = BinaryPrimitives.ReadInt64LittleEndian(data.AsSpan(offset, sizeof(long)));
        }
    }

    /// <summary>
    /// Converts between time formats.
    /// </summary>
    public static class TimeUtils
    {
        /// <summary>
        /// Converts milliseconds since 1970-01-01 UTC to a UTC DateTime.
        /// </summary>
        public static DateTime DateTimeFromMS(long ms)
        {
            return DateTime.UnixEpoch.AddMilliseconds(ms);
        }
    }
}

namespace Seer.BaseLibCS.Interfaces
{
    /// <summary>
    /// Names farms and cameras by their IDs; the library's caller implements it.
    /// </summary>
    public interface IIDLookup
    {
        string GetFarmName(uint farmId);
        string GetCameraName(uint farmId, int cameraId);
    }
}
