using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace IeeeStd738LibraryDemo
{
    class FileHelper
    {
        /// <summary>
        /// Reads a line from file, and splits line by comma
        /// </summary>
        public string[] GetLine(StreamReader streamReader)
        {
            String read = streamReader.ReadLine();
            if (read == null)
            {
                return null;
            }
            // Returns null at end of stream. Otherwise the fields are split on every comma, with
            // no quote handling.
            return read.Split(',');
        }

        /// <summary>
        /// Creates path for result file
        /// </summary>
        public String ComposeResultFile(String fileName, CalculationType type)
        {
            string parentPath;
            string file;
            // With no input file, the paths are built next to the executable from the name
            // result.csv.
            if (fileName == null)
            {
                parentPath = Path.GetDirectoryName(Application.ExecutablePath);
                file = "result.csv";
            }
            else
            {
                parentPath = Path.GetDirectoryName(fileName);
                file = Path.GetFileName(fileName);
            }
            // The stem is the name without its last extension. For example, data.csv gives
            // data_out_I.csv or data_error.txt.
            String stem = Path.GetFileNameWithoutExtension(file);
            String extension = Path.GetExtension(file);
            if (type == CalculationType.Ampacity)
            {
                return parentPath + "\\" + stem + "_out_I" + extension;
            }
            else if (type == CalculationType.Temperature)
            {
                return parentPath + "\\" + stem + "_out_Tc" + extension;
            }
            else if (type == CalculationType.Log)
            {
                return parentPath + "\\" + stem + "_error.txt";
            }
            else
            {
                throw new InvalidEnumArgumentException("type");
            }
        }
    }
}
