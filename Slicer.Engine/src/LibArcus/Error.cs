namespace Slicer.Engine.LibArcus
{
    /// <summary>
    /// Socket error; a default-constructed instance stands for "no error".
    /// </summary>
    public class Error
    {
        private ErrorCode _error_code;
        private string _error_message;
        private bool _fatal_error;
        private int _native_error_code;

        public Error()
        {
            _error_code = ErrorCode.UnknownError;
            _fatal_error = false;
            _native_error_code = 0;
        }

        public Error(ErrorCode error_code, string error_message) : this()
        {
            _error_code = error_code;
            _error_message = error_message;
        }

        //
        // Get the error code of the error
        //
        public ErrorCode getErrorCode() => _error_code;

        //
        // Get the message of the error
        //
        public string getErrorMessage() => _error_message;

        //
        // Returns whether the error is a fatal error or not
        //
        public bool isFatalError() => _fatal_error;

        //
        // Returns whether this is a valid instance or not.
        //
        public bool isValid()
        {
            // Valid once either a known code or a message is set, so new Error() reports invalid.
            return (_error_code != ErrorCode.UnknownError || !string.IsNullOrEmpty(_error_message));
        }

        //
        // Get the native error code, which is the error code from the underlying socket or system call.
        //
        public int getNativeErrorCode() => _native_error_code;

        //
        // Set whether the error is fatal or not - setting this property should only be done by the socket owning this error.
        //
        public void setFatalError(bool fatal) { _fatal_error = fatal; }

        //
        // Set the native error code of the error - setting this property should only be done by the socket owning this error.
        //
        public void setNativeErrorCode(int code) { _native_error_code = code; }

        //
        // Convert the error to a single human readable string
        //
        public string toString()
        {
            string arcus_error = "Arcus Error (";
            string arcus_fatal_error = "Arcus Fatal Error (";
            string arcus_error_native = ", native ";
            string arcus_error_end = "): ";

            // For example a fatal error with native code 10061 reads "Arcus Fatal Error (Code,
            // native 10061): message"; a native code of 0 is left out.
            return (_fatal_error ? arcus_fatal_error : arcus_error) + _error_code.ToString() +
                    (_native_error_code != 0 ? arcus_error_native + _native_error_code.ToString() : "") +
                    arcus_error_end + _error_message;
        }
    }
}
