/*
 * Builds a CaltaVio.SystemDic for each new instance. Every constructor keeps the tree view and
 * factory settings in fields, creates a new FactorySystemDictionary and passes its arguments to
 * the matching GetSysDic overload. The three constructors differ only in how much they forward.
 */
using SpritesLibrary.DrawingSurfaceControl;
using ProgressForms;

namespace QualeZo
{
    public partial class ZalroRixStoredProceduresTemplate
    {

        /// <summary>
        /// Set once in each constructor from GetSysDic's result; nothing shown here reassigns it.
        /// </summary>
        CaltaVio.SystemDic SysDic;
        SpriteTreeView treeView;
        System.Collections.ArrayList[] factorySettingsData;

        public ZalroRixStoredProceduresTemplate( SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary f = new CaltaVio.FactorySystemDictionary();
            SysDic = f.GetSysDic( treeView, factorySettingsData );
        }
        /// <summary>
        /// Like the first constructor, but also forwards the template settings and the progress
        /// form to GetSysDic.
        /// </summary>
        public ZalroRixStoredProceduresTemplate( SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm  )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary f = new CaltaVio.FactorySystemDictionary();
            SysDic = f.GetSysDic( treeView, factorySettingsData, templateSettingsData, progreesFrm );
        }
        /// <summary>
        /// Also forwards ProjectInfo and executorSettingsData; as in the other overloads, only
        /// treeView and factorySettingsData are kept in fields.
        /// </summary>
        public ZalroRixStoredProceduresTemplate( SpriteTreeView treeView, System.Collections.ArrayList[] factorySettingsData, System.Collections.ArrayList templateSettingsData, ProgressFrm2 progreesFrm,System.Collections.ArrayList ProjectInfo, System.Collections.ArrayList executorSettingsData )
        {
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;
            CaltaVio.FactorySystemDictionary f = new CaltaVio.FactorySystemDictionary();
            SysDic = f.GetSysDic( treeView, factorySettingsData, templateSettingsData, progreesFrm , ProjectInfo, executorSettingsData);
        }
    }
}
