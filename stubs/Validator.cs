// Stand-in for the outside Seer.Validation library: argument checks that throw a chosen exception type.
namespace Seer.Validation
{
    using System;

    /// <summary>
    /// Throws <typeparamref name="TException"/> when a check fails.
    /// </summary>
    public static class Validator<TException> where TException : Exception
    {
        /// <summary>
        /// Throws a new <typeparamref name="TException"/> carrying the message when the value is null.
        /// </summary>
        public static void ThrowIfNull(object value, string message)
        {
            if (value == null)
            {
                throw (TException)Activator.CreateInstance(typeof(TException), message);
            }
        }
    }
}
