/*
 * Holds the data behind a form sprite: a display name, a list of view names, and a one-row table
 * of the form's name in each language. Each construction increments a shared static counter, which
 * gives the default names Form1, Form2 and so on. When the last sprite instance using this data is
 * removed, its tree nodes are taken out of the tree and each listed view is unlinked from the
 * form.
 */
namespace SpritesLibrary
{
    using System;
    using System.Collections;
    using System.Data;

    [Serializable]
    public class FormSpriteData : SpriteData
    {
        private static int counter;
        [NonSerialized]
        public ArrayList myTreeNodes = new ArrayList();
        public string formDisplayName; 
        public ArrayList viewsList;
        public DataTable languageDataTable;
        public FormSprite.FormType formType;
        public string dataFormName;

        public FormSpriteData()
        {
            counter++;
            this.name = "Form" + counter.ToString();
            this.formDisplayName = this.name;
            this.dataFormName = "";
            this.viewsList = new ArrayList();
            constructing ();
        }

        /// <summary>
        /// Builds one column per row of Languages.LanguagesDataTable, named after that row's first
        /// cell. It then adds a single row of empty strings, with the display name in the
        /// DefaultLanguage column; for languages English and German with English as the default,
        /// the row is [Form1, ""].
        /// </summary>
        private void constructing ()
        {
            this.languageDataTable = new DataTable("LanguageTable");
            for (int i = 0; i < Languages.LanguagesDataTable.Rows.Count; i++)
            {
                DataColumn column = new DataColumn(Languages.LanguagesDataTable.Rows[i][0].ToString());
                this.languageDataTable.Columns.Add(column);
            }
            object[] values = new object[this.languageDataTable.Columns.Count];
            for (int j = 0; j < this.languageDataTable.Columns.Count; j++)
            {
                values[j] = "";
            }
            for (int k = 0; k < this.languageDataTable.Columns.Count; k++)
            {
                if (this.languageDataTable.Columns[k].ColumnName == Languages.DefaultLanguage)
                {
                    values[k] = this.formDisplayName;
                    break;
                }
            }
            this.languageDataTable.Rows.Add(values);
        }

        public override void removeInstance(Sprite sprite)
        {
            base.removeInstance(sprite);
            if (instances.Count == 0)
            {
                foreach (SpritesLibrary.DrawingSurfaceControl.MyTreeNode node in myTreeNodes)
                {
                    // If this node is its parent's only child and the parent is not a root node,
                    // the parent gets a fresh TreeComboBox before the node is removed.
                    if (node.Parent.Nodes.Count == 1 && node.Parent.Parent!=null)
                        ((DrawingSurfaceControl.MyTreeNode)node.Parent).treeControl = new SpritesLibrary.DrawingSurfaceControl.TreeComboBox();
                   
                               
                    node.Remove();
                }


                for (int i = 0; i < viewsList.Count; i++)
                {
                    ViewSprite vsp = sprite.area.diagram.tree.getView(viewsList[i].ToString());
                    vsp.ThisViewForm = null;
                }
            }
        }

    }
}
