/*
 * Logging contract with five severity levels. Every level accepts a message with or without an
 * exception, and Fatal also accepts an exception alone.
 */
using System;

namespace DropOff_EDI_Connect.Log
{
    public interface ILogService
    {
        void Fatal(string message);
        void Fatal(Exception exception);
        void Fatal(Exception exception, string message);
        void Error(string message);
        void Error(Exception exception, string message);
        void Warn(string message);
        void Warn(Exception exception, string message);
        void Info(string message);
        void Info(Exception exception, string message);
        void Debug(string message);
        void Debug(Exception exception, string message);
    }
}
