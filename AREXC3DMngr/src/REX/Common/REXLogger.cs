namespace REX.Common {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.IO;
    using Microsoft.Win32;

    /// <summary>
    /// Класс-логгер, синглтон.
    /// </summary>
    internal class REXLogger {
        /// <summary>
        /// Уровни детализации: Отключен, Критич, Ошибка, Предупрежд, Сведения, Журнал, Отладка
        /// </summary>
        public enum Level {
            /// <summary>
            /// Lower values are more severe; entries whose level is above LogLevel skip the file.
            /// </summary>
            OFF = 0, //выкл.
            CRITICAL = 1,
            ERROR = 2,
            WARNING = 3,
            NOTICE = 4,
            LOG = 5,
            DEBUG = 6
        }

        /// <summary>
        /// Категории
        /// </summary>
        public enum LogCategory {
            /// <summary>
            /// Обычное сообщение
            /// </summary>
            NORMAL = 0,
            /// <summary>
            /// Критическая ошибка
            /// </summary>
            CRITICAL = 1
        }

        public const string LOG_NAME = "Autodesk REX";
        public const string LOG_REX = "AREX";
        public const string LOG_REVIT = "Revit";
        public const string LOG_ENGINE = "Engine";

        private Level lev;
        private string fmt;
        /// <summary>
        /// Empty means no file output; only Set with a file name enables it.
        /// </summary>
        private string fileRef = "";
        private string srcName = "";

        private Dictionary<Level, String> levMap;

        private static REXLogger instance;

        /// <summary>
        /// The instance is created lazily without locking, so concurrent first calls can each build
        /// one.
        /// </summary>
        private static bool created;
        
        /// <summary>
        /// Основной логгирующий метод
        /// </summary>
        /// <param name="eCode">Код ошибки для которой ведется логгирование</param>
        private void LogTo(REXErrors.ErrorCode eCode) {
            LogTo(Level.ERROR, REXErrors.GetMessage(eCode), REXErrors.GetCategory(eCode));
        }

        /// <summary>
        /// The given category replaces the one mapped to the code.
        /// </summary>
        private void LogTo(REXErrors.ErrorCode ecode, LogCategory cat) {
            LogTo(Level.ERROR, REXErrors.GetMessage(ecode), cat);
        }

        /// <summary>
        /// Основной логгирующий метод
        /// </summary>
        /// <param name="eCode">Код ошибки для которой ведется логгирование</param>
        /// <param name="msg">Сообщение</param>
        private void LogTo(REXErrors.ErrorCode eCode, string msg) {
            LogTo(Level.ERROR, REXErrors.GetMessage(eCode) + " : " + msg, REXErrors.GetCategory(eCode));
        }

        /// <summary>
        /// Основной логгирующий метод
        /// </summary>
        /// <param name="eCode">Код ошибки для которой ведется логгирование</param>
        /// <param name="msg">Сообщение</param>
        /// <param name="cat">Категория сообщения</param>
        private void LogTo(REXErrors.ErrorCode eCode, string msg, LogCategory cat) {
            // Only msg is written; the code's own message is not added in this overload.
            LogTo(Level.ERROR, msg, cat);
        }

        /// <summary>
        /// Логгирование кода ошибки
        /// </summary>
        /// <param name="err">Код ошибки</param>
        public static void Log(REXErrors.ErrorCode err) {
            GetInstance().LogTo(err);
        }

        public static void Log(REXErrors.ErrorCode err, LogCategory cat) {
            GetInstance().LogTo(err, cat);
        }

        public static void Log(REXErrors.ErrorCode err, Exception ex) {
            GetInstance().LogTo(err, FormatException(ex));
        }

        public static void Log(REXErrors.ErrorCode err, string text, Exception ex) {
            GetInstance().LogTo(err, text + " : " + FormatException(ex));
        }

        public static void Log(REXErrors.ErrorCode err, Exception ex, LogCategory cat) {
            GetInstance().LogTo(err, FormatException(ex), cat);
        }
        /// <summary>
        /// Логгирование кода ошибки (с сообщением)
        /// </summary>
        /// <param name="err">Код ошибки</param>
        /// <param name="msg">Дополнительное сообщение для лога</param>
        public static void Log(REXErrors.ErrorCode err, string msg) {
            GetInstance().LogTo(err, msg);
        }

        /// <summary>
        /// Логгирование кода ошибки (с сообщением и классом)
        /// </summary>
        /// <param name="err">Код ошибки</param>
        /// <param name="msg">Дополнительное сообщение для лога</param>
        /// <param name="cat">Категория сообщения</param>
        public static void Log(REXErrors.ErrorCode err, string msg, LogCategory cat) {
            GetInstance().LogTo(err, msg, cat);
        }
        /// <summary>
        /// Уровень детализации
        /// </summary>
        public Level LogLevel {
            get { return lev; }
            set { lev = value; }
        }
        /// <summary>
        /// Формат вывода
        /// </summary>
        public string Format {
            get { return fmt; }
            set { fmt = value; }
        }
        /// <summary>
        /// Инициализация полей экземпляра синглтона
        /// </summary>
        public void Init() {
            // Init resets level, level map and format, so each Set discards settings made earlier.
            LogLevel = Level.ERROR;

            levMap = new Dictionary<Level, string>();
            // Every level that can reach the file has an entry.
            levMap[Level.CRITICAL] = "[C]";
            levMap[Level.DEBUG] = "[D]";
            levMap[Level.LOG] = "[L]";
            levMap[Level.NOTICE] = "[N]";
            levMap[Level.WARNING] = "[W]";
            levMap[Level.ERROR] = "[E]";

            // Placeholders replaced in LogTo; other text is copied as is.
            Format = "{date} {time} - {level} - {message}";
        }

        /// <summary>
        /// Методами синглтона получение инстанса
        /// </summary>
        /// <returns>Инстанс синглтона логгера</returns>
        public static REXLogger GetInstance() {
            if (!created) {
                instance = new REXLogger();
                instance.Init();

                created = true;
            }
            return instance;
        }

        /// <summary>
        /// Установка источника лога
        /// </summary>
        /// <param name="src">Источник</param>
        public static void Set(string src) {
            // Init runs before the fields are set, so Set always replaces all earlier settings.
            GetInstance().Init();
            GetInstance().setSource(src);
        }

        /// <summary>
        /// Установка источника и лог файла
        /// </summary>
        /// <param name="src">Источник</param>
        /// <param name="filename">Имя файла лога</param>
        public static void Set(string src, string filename) {
            GetInstance().Init();
            GetInstance().fileRef = filename;
            GetInstance().setSource(src);
        }

        /// <summary>
        /// Установка источника, лог файла и формата вывода
        /// </summary>
        /// <param name="src">Источник</param>
        /// <param name="filename">Имя файла лога</param>
        /// <param name="format">Формат вывода</param>
        public static void Set(string src, string filename, string format) {
            GetInstance().Init();
            GetInstance().fileRef = filename;
            GetInstance().Format = format;
            GetInstance().setSource(src);
        }

        /// <summary>
        /// Установка источника, лог файла, формата вывода и детализации вывода
        /// </summary>
        /// <param name="src">Источник</param>
        /// <param name="filename">Имя файла лога</param>
        /// <param name="format">Формат вывода</param>
        /// <param name="level">Уровень детализации</param>
        public static void Set(string src, string filename, string format, Level level) {
            GetInstance().Init();
            GetInstance().fileRef = filename;
            GetInstance().Format = format;
            GetInstance().LogLevel = level;
            GetInstance().setSource(src);
        }
        /// <summary>
        /// Форматирование исключения
        /// </summary>
        /// <param name="ex">Исключение</param>
        /// <returns>Форматированная строка</returns>
        public static string FormatException(Exception ex) {
            // Throws on a null exception.
            return ex.Message + "; StackTrace: " + ex.StackTrace;
        }

        /// <summary>
        /// Логгирующий метод с текстом
        /// </summary>
        /// <param name="msg">Текст для логгирования</param>
        public static void Log(string msg) {
            GetInstance().LogTo(msg);
        }

        /// <summary>
        /// Логгирующий метод с текстом
        /// </summary>
        /// <param name="msg">Текст для логгирования</param>
        public static void Log(string msg, bool onlyREX) {
            GetInstance().LogTo(msg, onlyREX);
        }

        /// <summary>
        /// Логгирующий метод с текстом и отловленным исключением
        /// </summary>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="ex">Отловленное исключение</param>
        public static void Log(string msg, Exception ex) {
            GetInstance().LogTo(msg + ": " + FormatException(ex));
        }

        /// <summary>
        /// Логгирующий метод с текстом и отловленным исключением
        /// </summary>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="ex">Отловленное исключение</param>
        public static void Log(string msg, Exception ex, bool onlyREX) {
            GetInstance().LogTo(msg + ": " + FormatException(ex), onlyREX);
        }

        /// <summary>
        /// Логгирующий метод с уровнем детализации
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        public static void Log(Level l, string msg) {
            GetInstance().LogTo(l, msg, LogCategory.NORMAL);
        }

        public static void Log(Level l, string msg, bool onlyREX) {
            GetInstance().LogTo(l, msg, LogCategory.NORMAL, onlyREX);
        }
        /// <summary>
        /// Логгирующий метод с уровнем детализации и классом сообщения
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="cat">Категория сообщения</param>
        public static void Log(Level l, string msg, LogCategory cat) {
            GetInstance().LogTo(l, msg, cat);
        }

        /// <summary>
        /// Логгирующий метод с уровнем детализации и классом сообщения
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="cat">Категория сообщения</param>
        public static void Log(Level l, string msg, LogCategory cat, bool onlyREX) {
            GetInstance().LogTo(l, msg, cat, onlyREX);
        }

        /// <summary>
        /// Логгирующий метод с уровнем детализации и отловленным исключением
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="ex">Отловленное исключение</param>
        public static void Log(Level l, string msg, Exception ex) {
            GetInstance().LogTo(l, msg + ": " + FormatException(ex), LogCategory.NORMAL);
        }

        /// <summary>
        /// Логгирующий метод с уровнем детализации и отловленным исключением
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="ex">Отловленное исключение</param>
        public static void Log(Level l, string msg, Exception ex, bool onlyREX) {
            GetInstance().LogTo(l, msg + ": " + FormatException(ex), LogCategory.NORMAL, onlyREX);
        }

        /// <summary>
        /// Логгирующий метод с уровнем детализации и классом сообщения
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="ex">Отловленное исключение</param>
        /// <param name="cat">Категория сообщения</param>
        public static void Log(Level l, string msg, Exception ex, LogCategory cat) {
            GetInstance().LogTo(l, msg + ": " + FormatException(ex), cat);
        }

        /// <summary>
        /// Логгирующий метод с уровнем детализации и классом сообщения
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Текст для логгирования</param>
        /// <param name="ex">Отловленное исключение</param>
        /// <param name="cat">Категория сообщения</param>
        public static void Log(Level l, string msg, Exception ex, LogCategory cat, bool onlyREX) {
            GetInstance().LogTo(l, msg + ": " + FormatException(ex), cat, onlyREX);
        }

        protected void LogTo(Level l, string msg, LogCategory cat) {
            LogTo(l, msg, cat, false);
        }

        /// <summary>
        /// Непосредственно логгирование (в файл и в виндовый журнал)
        /// </summary>
        /// <param name="l">Уровень детализации</param>
        /// <param name="msg">Сообщение для лога</param>
      protected void LogTo(Level l, string msg, LogCategory cat, bool onlyREX)
      {
        // With onlyREX, messages without "REX" are dropped; a null message still passes.
        if (onlyREX && (msg != null) && !msg.Contains("REX"))
            return;

        // Gives the assembly-name source when Set was never called.
        if (srcName == "")
        {
          setSource("");
        }
        try {
          bool evlog = true;
          // Only NOTICE and more severe levels go to the event log.
          if (l <= Level.NOTICE)
          {
            evlog = LogToEventLog(l, msg, cat, onlyREX); //запись в журнал
          }
          // After a successful event-log write, the file is written only up to LogLevel; if that
          // write fails, every level reaches the file.
          if (evlog && (l > LogLevel)) return;
          if (fileRef != "") {
                        string log = Format;
                        string date = DateTime.Now.ToShortDateString();
                        string time = DateTime.Now.ToShortTimeString();

                        //подстановки
                        log = log.Replace("{date}", date);
                        log = log.Replace("{time}", time);
                        log = log.Replace("{level}", levMap[l]);
                        log = log.Replace("{message}", msg);
                        StreamWriter sw;
                        // File.AppendText also creates a missing file, so both branches append or
                        // create.
                        if (!File.Exists(fileRef)) {
                            sw = File.CreateText(fileRef);
                        } else {
                            sw = File.AppendText(fileRef);
                        }

                        sw.WriteLine(log);
                        sw.Close();
            }
        } catch (Exception) {
          // A file error is reported once to the event log and not rethrown.
          LogToEventLog(Level.ERROR, "Write error to log file", LogCategory.NORMAL);
        }
      }

        #region Event Logging

        protected bool LogToEventLog(Level l, string message, LogCategory cat) {
            return LogToEventLog(l, message, cat, false);
        }

        protected bool LogToEventLog(Level l, string message, LogCategory cat, bool onlyREX) {
            if (onlyREX && (message != null) && !message.Contains("REX"))
                return false;  

            try {
                System.Diagnostics.EventLog elog = new System.Diagnostics.EventLog();

                // The source is registered only when it does not exist yet;
                // registering usually needs administrator rights, and failure returns false.
                if (System.Diagnostics.EventLog.SourceExists(LOG_REX) == false){
                    System.Diagnostics.EventLog.CreateEventSource(
                        new System.Diagnostics.EventSourceCreationData(LOG_REX, LOG_NAME));
                    elog.ModifyOverflowPolicy(System.Diagnostics.OverflowAction.OverwriteOlder, 1);
                }

                // Entries are written under the "AREX" source, and srcName goes only into the
                // message text.
                elog.Source = LOG_REX;
                elog.Log = LOG_NAME;

                System.Diagnostics.EventLogEntryType elev = System.Diagnostics.EventLogEntryType.Information;
                LogCategory catR = cat;
                // DEBUG and LOG stay Information, and CRITICAL always forces the CRITICAL
                // category.
                switch (l) {
                    case Level.WARNING: {
                            elev = System.Diagnostics.EventLogEntryType.Warning;
                            break;
                        }
                    case Level.NOTICE: {
                            elev = System.Diagnostics.EventLogEntryType.Information;
                            break;
                        }
                    case Level.ERROR: {
                            elev = System.Diagnostics.EventLogEntryType.Error;
                            break;
                        }
                    case Level.CRITICAL: {
                            elev = System.Diagnostics.EventLogEntryType.Error;
                            catR = LogCategory.CRITICAL;
                            break;
                        }
                }
            elog.WriteEntry(srcName + " - " + message, elev, 0, (short)catR);

            bool showErrors = false;
            if (Autodesk.REX.Framework.REXEnvironment.Current != null)
            {
              // The registry value is created as 0 when it is missing; only an Int32 equal to 1
              // shows the dialog for every level.
              object value = Autodesk.REX.Framework.REXEnvironment.Current.GetRegistryData("MonitorAllExceptions");
              if (value == null)
              {
                Autodesk.REX.Framework.REXEnvironment.Current.SetRegistryData("MonitorAllExceptions", 0);
              }
              else if (value is Int32)
                showErrors = ((Int32)value == 1);
            }
            // CRITICAL always opens the log dialog.
            if (showErrors || l == Level.CRITICAL)
              Autodesk.REX.Framework.REXEnvironment.ShowLogDialog(message);

            return true;
            } catch {
                // Any failure, including one from the dialog, returns false so the caller writes
                // the file regardless of the level.
                return false;
            }
        }
        #endregion

        private void setSource(string src) {
            if (src == "") {
                src = Assembly.GetExecutingAssembly().GetName().Name;
            }
            // For example, "Mngr" becomes "AREX.Mngr".
            srcName = LOG_REX + "." + src;
        }

        private void LogTo(string msg) {
            // Uses the current LogLevel, so with the default ERROR the message reaches the event
            // log as an error.
            LogTo(lev, msg, LogCategory.NORMAL);
        }

        private void LogTo(string msg, bool onlyREX) {
            LogTo(lev, msg, LogCategory.NORMAL, onlyREX);
        }
      
        /// <summary>
        /// Основной логгирующий метод для предупреждений
        /// </summary>
        /// <param name="eCode">Код ошибки для которой ведется логгирование</param>
        private void LogTo(REXWarnings.WarningCode eCode) {
            LogTo(Level.WARNING, REXWarnings.GetMessage(eCode), LogCategory.NORMAL);
        }

        /// <summary>
        /// Основной логгирующий метод для предупреждений
        /// </summary>
        /// <param name="eCode">Код ошибки для которой ведется логгирование</param>
        /// <param name="msg">Сообщение</param>
        private void LogTo(REXWarnings.WarningCode eCode, string msg) {
            LogTo(Level.WARNING, REXWarnings.GetMessage(eCode) + " : " + msg, LogCategory.NORMAL);
        }

        /// <summary>
        /// Логгирование кода предупреждения
        /// </summary>
        /// <param name="wrn">Код предупреждения</param>
        public static void Log(REXWarnings.WarningCode wrn) {
            GetInstance().LogTo(wrn);
        }

        /// <summary>
        /// Логгирование кода предупреждения (с сообщением)
        /// </summary>
        /// <param name="wrn">Код предупреждения</param>
        /// <param name="msg">Дополнительное сообщение для лога</param>
        public static void Log(REXWarnings.WarningCode wrn, string msg) {
            GetInstance().LogTo(wrn, msg);
        }
    }//class logger
} //namespace
