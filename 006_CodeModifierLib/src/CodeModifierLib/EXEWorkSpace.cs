using System;
using System.Collections;
using System.Text;

using GenerationParameters;


namespace CodeModifierLib
{
    public class EXEWorkSpace : TemplateWorkSpace
    {
        private int activeSw = 0;
        private int lastActiveSw = 0;
        /// <summary>
        /// Starts with one empty slot so that sws[activeSw] is valid for the first Close.
        /// </summary>
        private ArrayList sws=new ArrayList();
        private StringBuilder sb;

        public EXEWorkSpace()
        {
            sws.Add("");
        }

        public void StartNewWorkSpace(string ws)
        {
            sb = new StringBuilder(1);
            sb.Append("/*#"+ws+"#*/");
        }

        public void StartNewWorkSpace(string ws,bool append)
        {
            sb = new StringBuilder(1);
            sb.Append("/*#" + ws + "#*/");
        }

        public void Write(string st)
        {
            sb.Append(st);
        }

        public void WriteLine(string st)
        {
            sb.Append(st + "\r\n");
        }

        public void EvaluateWrite(object st)
        {
            string text = st.ToString();
            sb.Append(text.Trim());
        }

        public void Close()
        {
            // For example, after two sections sws holds section one, section two and a trailing
            // empty string.
            sws[activeSw] = sb.ToString();
            sws.Add("");
            sb = null;
            activeSw++;
        }

        public string OutputString
        {
            get { return (string)sws[0]; }
            set { sws[0] = value; }
        }

        public ArrayList OutputCode
        {
            get { return sws; }
            set { sws = value; }
        }

    }
}
