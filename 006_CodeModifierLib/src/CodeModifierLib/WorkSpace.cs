/*
 * Writes generated text straight to a file under generatorParameters.path. Each new workspace
 * registers its writer in StreamRegistry, so GET_STREAM returns the most recently opened one.
 * Close must be called to flush and release the file.
 */
using System;
using System.IO;
using GenerationParameters;

namespace CodeModifierLib
{
    public class WorkSpace :TemplateWorkSpace
    {
        private StreamWriter sw;
        public string generationPath="";

        public WorkSpace(string fileName)
        {
            string filePath = generatorParameters.path + fileName;
            // Passing false overwrites any existing file, while the overload below can append
            // instead.
            sw = new StreamWriter(filePath,false);
            StreamRegistry.SET_STREAM(sw);
        }

        public WorkSpace(string fileName,bool isAppend)
        {
            string filePath = generatorParameters.path + fileName;
            sw = new StreamWriter(filePath,isAppend);
            StreamRegistry.SET_STREAM(sw);
        }

        public void Write(string st)
        {
            sw.Write(st);
        }

        public void WriteLine(string st)
        {
            sw.Write(st + "\r\n");
        }

        public void EvaluateWrite(object st)
        {
            string text = st.ToString();
            sw.Write(text.Trim());
        }

        public void Close()
        {
            sw.Close();
        }
           
        public void MoveFirst()
        {
              // Seeks the base stream, so later writes land at its start and may overwrite
              // existing bytes.
              sw.BaseStream.Seek(0,SeekOrigin.Begin);
        }

        public void MoveEnd()
        {
            sw.BaseStream.Seek(0, SeekOrigin.End);
        }

        public StreamWriter Writer
        {
            get { return sw; }
        }

    }
}
