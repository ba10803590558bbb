namespace REX.Common {
    using System;

    /// <summary>
    /// Codes of the warnings logged by REXLogger and their messages.
    /// </summary>
    public class REXWarnings {
        /// <summary>
        /// Warning codes.
        /// </summary>
        public enum WarningCode {
            eUNKNOWN = 0x00
        }

        /// <summary>
        /// Returns the message of a warning code, as "code : text"; "UNKNOWN" for a code without one.
        /// </summary>
        public static string GetMessage(WarningCode w) {
            switch (w) {
                case WarningCode.eUNKNOWN:
                    return String.Format("{0:X} : ", (int)w) + "Unknown warning";
            }
            return "UNKNOWN";
        }
    }
}
