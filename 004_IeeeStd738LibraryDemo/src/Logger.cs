/*
 * Collects messages in memory and writes all of them to one file when asked.
 */
using System.IO;
using System.Text;

namespace IeeeStd738LibraryDemo
{
    /// <summary>
    /// Be used to record log continuously.
    /// </summary>
    internal class Logger 
    {
        private string fileName;

        /// <summary>
        /// Never cleared, so each save writes every message added so far.
        /// </summary>
        private StringBuilder log;

        public Logger(string fileName)
        {
            this.fileName = fileName;
            log = new StringBuilder();
        }

        public void AddToLog(string message)
        {
            log.AppendLine(message);
        }

        public void SaveLogToFile()
        {
            try
            {
                // Opening the writer with a path replaces any existing file content.
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    writer.Write(log.ToString());
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
