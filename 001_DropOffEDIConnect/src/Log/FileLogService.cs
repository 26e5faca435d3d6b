/*
 * Forwards log calls at each level to an NLog logger named after a given type, passing each
 * message string through the Masking extension before it is written. The only overload without a
 * message, Fatal(Exception), hands the exception straight to NLog with nothing masked.
 */
using DropOff_EDI_Connect.Extension;
using System;

namespace DropOff_EDI_Connect.Log
{
    public class FileLogService : ILogService
    {
        private readonly NLog.ILogger _logger;

        static FileLogService()
        {
        }

        public FileLogService(Type logClass)
        {
            // Uses the type's full name, so logger rules configured by namespace prefix match this
            // instance; a null type throws here.
            _logger = NLog.LogManager.GetLogger(logClass.FullName);
        }

        public void Fatal(string errorMessage)
        {
            _logger.Fatal(errorMessage.Masking());
        }

        public void Fatal(Exception exception)
        {
            // No string goes through Masking on this path, so the exception's own message is
            // logged unmasked.
            _logger.Fatal(exception);
        }

        public void Fatal(Exception exception, string errorMessage)
        {
            _logger.Fatal(exception, errorMessage.Masking());
        }

        public void Error(string errorMessage)
        {
            _logger.Error(errorMessage.Masking());
        }

        public void Error(Exception exception, string errorMessage)
        {
            _logger.Error(exception, errorMessage.Masking());
        }

        public void Warn(string message)
        {
            _logger.Warn(message.Masking());
        }

        public void Warn(Exception exception, string message)
        {
            _logger.Warn(exception, message.Masking());
        }

        public void Info(string message)
        {
            _logger.Info(message.Masking());
        }

        public void Info(Exception exception, string message)
        {
            _logger.Info(exception, message.Masking());
        }

        public void Debug(string message)
        {
            _logger.Debug(message.Masking());
        }
        public void Debug(Exception exception, string message)
        {
            _logger.Debug(exception, message.Masking());
        }
    }
}
