/* MagAppException.cs - Defines application exceptions to be thrown

   The exceptions defined here use #define values to provide an 'exception code'; they may optionally
   throw strings along with the 'id'.  This is because thrown strings use a lot of memory, especially if
   the exception is often thrown and caught. This is used not for errors, but for passing in messages
   that should be presented to the user and for conditions that may require user attention but not for
   internal error conditions.
*/

using System;

namespace MagDataLib
{
    /// <summary>
    /// Carries a numeric code instead of text; the top byte of the code names the domain and the
    /// lower 24 bits number the condition within it.
    /// </summary>
    public class MagAppException : Exception
    {
        /// <summary>
        /// Masking a code gives its domain, e.g. IMPORT_EXCEPTION_INVALID_FILE_FORMAT is 0x0100000B
        /// and masks to 0x01000000, the import domain.
        /// </summary>
        public const uint EXCEPTION_CODE_DOMAIN_MASK = 0xFF000000;
        // IMPORT_EXCEPTION_DOMAIN is also the starting value for error codes in this domain
        public static uint IMPORT_EXCEPTION_MISSING_DATASET_START_FILE = IMPORT_EXCEPTION_DOMAIN + 1;
        /// <summary>
        /// Domains are steps of 1 &lt;&lt; 24, so each domain holds codes up to its base +
        /// 0xFFFFFF; a larger offset would spill into the next domain and fail the subclass checks.
        /// </summary>
        public const uint IMPORT_EXCEPTION_DOMAIN = (1 << 24);
        public const uint EXPORT_EXCEPTION_DOMAIN = (2 << 24);
        public const uint IMPORT_EXCEPTION_WRONG_DATASET_TYPE_FOR_ACTION = IMPORT_EXCEPTION_DOMAIN + 2;
        public const uint IMPORT_EXCEPTION_DATA_IS_DUAL_NOT_COMBINED = IMPORT_EXCEPTION_DOMAIN + 3;
        public const uint IMPORT_EXCEPTION_DATA_IS_COMBINED_NOT_DUAL   = IMPORT_EXCEPTION_DOMAIN + 4;
        public const uint IMPORT_EXCEPTION_DATA_IS_2KHZ_NOT_1KHZ = IMPORT_EXCEPTION_DOMAIN + 5;
        public const uint IMPORT_EXCEPTION_DATA_IS_1KHZ_NOT_2KHZ = IMPORT_EXCEPTION_DOMAIN + 6;
        public const uint IMPORT_EXCEPTION_ERROR_LOG_NOT_OPEN = IMPORT_EXCEPTION_DOMAIN + 7;
        public const uint IMPORT_EXCEPTION_NON_FATAL_ERRORS_FOUND = IMPORT_EXCEPTION_DOMAIN + 8;
        public const uint IMPORT_EXCEPTION_NOTICES_FOUND = IMPORT_EXCEPTION_DOMAIN + 9;
        public const uint IMPORT_EXCEPTION_RESOURCES_ERROR = IMPORT_EXCEPTION_DOMAIN + 10;

        public const uint IMPORT_EXCEPTION_INVALID_FILE_FORMAT = IMPORT_EXCEPTION_DOMAIN + 11;
        public const uint IMPORT_EXCEPTION_UNEXPECTED_CONDITION = IMPORT_EXCEPTION_DOMAIN + 12;
        public const uint IMPORT_EXCEPTION_PPS_NOT_FIXABLE = IMPORT_EXCEPTION_DOMAIN + 13;
        public const uint IMPORT_EXCEPTION_NOTIFY_EDITS = IMPORT_EXCEPTION_DOMAIN + 14;
        public const uint IMPORT_EXCEPTION_TIME_BASIS_TOO_MANY_CHANGES = IMPORT_EXCEPTION_DOMAIN + 15;
        public const uint IMPORT_EXCEPTION_TIME_BASIS_CHANGED = IMPORT_EXCEPTION_DOMAIN + 16;

        /// <summary>
        /// Export codes start at 0x02000001, the export domain base plus one.
        /// </summary>
        public const uint EXPORT_EXCEPTION_UNKNOWN_FAILURE = EXPORT_EXCEPTION_DOMAIN + 1;

        protected uint mId;

        //-----------------------------------------------

        public uint Id
        {
            get { return mId; }
        }

        //-----------------------------------------------

        // Default ctr - not public
        private MagAppException() { }

        /// <summary>
        /// Only subclasses can set the code, and since Id has no setter it stays fixed for the
        /// object's life.
        /// </summary>
        protected MagAppException(uint id)
        {
            mId = id;
        }
    }

    public class AppExceptionWithMessage : MagAppException
    {
        protected string mMessage;

        //-----------------------------------------------

        public override string Message
        {
            get { return mMessage; }
        }

        //-----------------------------------------------

        public AppExceptionWithMessage(uint id, string message) : base(id)
        {
            mMessage = message;
        }
    }

    public class AppImportException : AppExceptionWithMessage
    {
        public AppImportException(uint id, string message) : base(id, message)
        {
            // The base constructor has already stored the id when this check runs; an id from
            // another domain, such as EXPORT_EXCEPTION_UNKNOWN_FAILURE, makes the constructor
            // throw a plain Exception instead.
            if((id & EXCEPTION_CODE_DOMAIN_MASK) != IMPORT_EXCEPTION_DOMAIN)
            {
                throw new Exception("AppImportException must have ID in correct range.");
            }
        }
    }

    public class AppExportException : AppExceptionWithMessage
    {
        public AppExportException(uint id, string message) : base(id, message)
        {
            // The same rule for the export domain: only ids whose top byte is 0x02 are accepted.
            if ((id & EXCEPTION_CODE_DOMAIN_MASK) != EXPORT_EXCEPTION_DOMAIN)
            {
                throw new Exception("AppExportException must have ID in correct range.");
            }
        }
    }
}
