/*
 * Maps each REX error code to a fixed message and a log category through a static lookup table.
 * GetMessage and GetCategory scan the table linearly and return the first entry with a matching
 * code. GetMessage prefixes the message with the code in uppercase hexadecimal. Every ErrorCode
 * member has one entry, so the fallbacks apply only to integer values cast to ErrorCode that no
 * member names.
 */
namespace REX.Common {
    using System;

    /// <summary>
    /// Класс, определяющий коды и соответствующие им ошибки в РЕКСе
    /// </summary>
    internal class REXErrors {
        /// <summary>
        /// Enum , описывающий коды ошибок в РЕКСе
        /// </summary>
        public enum ErrorCode {
            /// <summary>
            /// Codes are grouped in ranges: 0x00 and up general, 0x3E8 (1000) manager, 0x5DC (1500)
            /// XML, 0x7D0 (2000) engine, 0x7E4 (2020) preferences, 0xBB8 (3000) service.
            /// </summary>
            eUNKNOWN = 0x00,
            eIO_EXCEPTION = 0x01,

            eMANAGER_NOT_FOUND = 0x3E8,
            eMANAGER_EXECUTE_FAIL = 0x3E9,

            eXML_PARSER_FATAL = 0x5DC,

            eENGINE_CREATE_ASSEMBLY = 0x7D0,
            eENGINE_APP_INTERFACE = 0x7D1,
            eENGINE_LOAD_ENGINE = 0x7D2,
            eENGINE_LOAD_PREFERENCES = 0x7D3,
            eENGINE_LOAD_SYSTEM = 0x7D4,
            eENGINE_REG = 0x7D5,
            eENGINE_REG_LANGUAGE = 0x7D6,
            eENGINE_LOAD_PRODUCT = 0x7D7,
            eENGINE_BAD_ENV = 0x7D8,

            ePREFS_LOAD_UNITS = 0x7E4,
            ePREFS_NO_INT_UNITS = 0x7E5,

            eSERVICE_START_FAIL = 0xBB8,
            eSERVICE_STOP_FAIL = 0xBB9
        }

        /// <summary>
        /// Структура с описанием
        /// </summary>
        private struct errMapStr {
            public ErrorCode ecode;
            public string msg;
            /// <summary>
            /// Returned by GetCategory. Nine of the eighteen entries are CRITICAL; the rest take
            /// the NORMAL default of the two-argument constructor.
            /// </summary>
            public REXLogger.LogCategory mode;

            public errMapStr(ErrorCode e, string m) {
                ecode = e;
                msg = m;
                mode = REXLogger.LogCategory.NORMAL;
            }

            public errMapStr(ErrorCode e, string m, REXLogger.LogCategory _mode) {
                ecode = e;
                msg = m;
                mode = _mode;
            }
        }

        /// <summary>
        /// Entry order does not matter, since lookups match on the code and not on position. A code
        /// added to the enum without an entry here makes GetMessage return UNKNOWN and GetCategory
        /// return NORMAL for it.
        /// </summary>
        private static errMapStr[] errMap = new errMapStr[]{
            new errMapStr( ErrorCode.eUNKNOWN,                    "Unknown error"                ),
            new errMapStr( ErrorCode.eIO_EXCEPTION,               "Input/Output error"           ),

            new errMapStr( ErrorCode.eMANAGER_NOT_FOUND,          "Revit Extensions manager binary has not been found"),
            new errMapStr( ErrorCode.eMANAGER_EXECUTE_FAIL,       "Manager could not execute extension"),

            new errMapStr( ErrorCode.eXML_PARSER_FATAL,           "XML Parser fatal error"       ),

            new errMapStr( ErrorCode.eENGINE_CREATE_ASSEMBLY,     "Error create extension assembly class!"+
                " (REXApplicationCaller.CreateAssemblyClass)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.eENGINE_APP_INTERFACE,       "Extension assembly class does not implement IREXApplication!"+
                " (REXApplicationCaller.LoadExtension)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.eENGINE_LOAD_ENGINE,         "Error load engine! (REXEnvironment.LoadEngine)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.eENGINE_LOAD_PREFERENCES,    "Error load preferences component! (REXEnvironment.LoadEngine)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.eENGINE_LOAD_SYSTEM,         "Error load system component! (REXEnvironment.LoadEngine)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.eENGINE_LOAD_PRODUCT,        "Error load product component! (REXEnvironment.LoadProduct)"),
            new errMapStr( ErrorCode.eENGINE_REG,                 "No engine registry key! (REXEnvironment.GetEngineKey)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.eENGINE_REG_LANGUAGE,        "No language registry value! (REXEnvironment.GetLanguage)"),
            new errMapStr( ErrorCode.eENGINE_BAD_ENV,             "Access error on REXEnvironment!", REXLogger.LogCategory.CRITICAL),

            new errMapStr( ErrorCode.ePREFS_LOAD_UNITS,           "Error loading units! (REXUnitEngine.LoadUnits)", REXLogger.LogCategory.CRITICAL),
            new errMapStr( ErrorCode.ePREFS_NO_INT_UNITS,         "Error loading interface units! REXUnitEngine.GetEngine", REXLogger.LogCategory.CRITICAL),

            new errMapStr( ErrorCode.eSERVICE_START_FAIL,         "Could not launch REX Service"),
            new errMapStr( ErrorCode.eSERVICE_STOP_FAIL,          "Could not stop REX Service")
        };

        /// <summary>
        /// Возвращает сообщение для кода ошибки
        /// </summary>
        /// <param name="e">Код ошибки</param>
        /// <returns>Сообщение</returns>
        public static string GetMessage(ErrorCode e) {
            // Linear scan over the eighteen entries; if a code appeared twice, the first entry's
            // message would be returned.
            foreach (errMapStr err in errMap) {
                if (err.ecode == e)
                    return format(err);
            }
            // No hex prefix here, unlike matched codes, so an unlisted value produces just
            // UNKNOWN.
            return "UNKNOWN";
        }

        /// <summary>
        /// Возвращает категорию для кода ошибки
        /// </summary>
        /// <param name="e">Код ошибки</param>
        /// <returns>Категория</returns>
        public static REXLogger.LogCategory GetCategory(ErrorCode e) {
            // Same linear match as GetMessage.
            foreach (errMapStr err in errMap) {
                if (err.ecode == e)
                    return err.mode;
            }
            // Unlisted codes default to NORMAL, so they never raise the category to CRITICAL.
            return REXLogger.LogCategory.NORMAL;
        }

        /// <summary>
        /// Возвращает сообщение для кода ошибки в заданном формате
        /// </summary>
        /// <param name="err">Структура с описанием ошибки</param>
        /// <returns>Форматированная строка</returns>
        private static string format(errMapStr err) {
            // {0:X} on the integer code gives uppercase hex without leading zeros.
            // eMANAGER_NOT_FOUND (1000) becomes "3E8 : Revit Extensions manager binary has not
            // been found", and eUNKNOWN becomes "0 : Unknown error".
            return String.Format("{0:X} : ", (int)err.ecode) + err.msg;
        }
    } //class REXErrors
} //namespace
