/*
 * Shared write contract for the file-backed and in-memory workspaces.
 */
namespace CodeModifierLib
{ 
    public interface TemplateWorkSpace
    {
        void Write(string st);
        void WriteLine(string st);
    }
}
