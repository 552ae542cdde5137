namespace QualeZo
{
    using WorkFlowEngine;
    using System.Collections;
    using CaltaVio;
    using SpritesLibrary.DrawingSurfaceControl;


    public partial class BizForgeMasterTemplateTemplate
    {
        /// <summary>
        /// Holds the dictionary built by the constructor; it stays null only if GetSysDic returns
        /// null, since every constructor assigns it.
        /// </summary>
        SystemDic SysDic = null;
        SpriteTreeView treeView = null;
        ArrayList[] factorySettingsData = null;

        /// <summary>
        /// Копирует системный словарь по дереву нодов из фабрики систем в экзекуторный словарь.
        /// </summary>
        /// <param name="treeView">Дерево нодов в SpriteTreeView</param> 
        /// <param name="factorySettingsData">Коллекция структур настроечных данных фабрики систем</param> 

        public BizForgeMasterTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData)
        {
            // The tree and factory settings are stored before the dictionary is built, so the
            // fields are set even if GetSysDic throws.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;


            // A new FactorySystemDictionary is created per template and not kept; only the
            // dictionary it returns is stored.
            FactorySystemDictionary ffSD = new FactorySystemDictionary();
            SysDic = ffSD.GetSysDic(treeView, factorySettingsData);
        }
        /// <summary>
        /// Копирует системный словарь по дереву нодов из фабрики систем в экзекуторный словарь со вводом операций инициализации. 
        /// </summary>
        /// <param name="treeView">Дерево нодов в SpriteTreeView</param> 
        /// <param name="factorySettingsData">Коллекция структур настроечных данных фабрики систем</param> 
        /// <param name="templateSettingsData">Коллекция параметров шаблонной задачи</param> 
        /// <param name="progreesFrm">Прогресс бар, отображающий состояние процесса копирования словаря</param> 
        public BizForgeMasterTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm)
        {
            // Same order as the basic constructor; the template settings and progress form go only
            // to GetSysDic and are not stored on this object.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;


            FactorySystemDictionary ffSD = new FactorySystemDictionary();
            // This overload passes the template settings and progress form so the copy can apply
            // initialization settings and report progress.
            SysDic = ffSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm);


        }



        /// <summary>
        /// Копирует системный словарь по дереву нодов из фабрики систем в экзекуторный словарь со вводом операций инициализации. 
        /// Учитывает выбор пользователя в стартовой форме (ProjectInfo) и настройки исполнения. 
        /// </summary>
        /// <param name="treeView">Дерево нодов в SpriteTreeView</param> 
        /// <param name="factorySettingsData">Коллекция структур настроечных данных фабрики систем</param> 
        /// <param name="templateSettingsData">Коллекция параметров шаблонной задачи</param> 
        /// <param name="progreesFrm">Прогресс бар, отображающий состояние процесса копирования словаря</param> 
        /// <param name="ProjectInfo">Коллекция параметров выбора пользователя в стартовой форме</param> 
        /// <param name="executorSettingsData">Коллекция настроечных данных исполнения</param> 
        public BizForgeMasterTemplateTemplate(SpriteTreeView treeView, ArrayList[] factorySettingsData, ArrayList templateSettingsData, ProgressForms.ProgressFrm2 progreesFrm, ArrayList ProjectInfo, ArrayList executorSettingsData)
        {
            // ProjectInfo and executorSettingsData are passed through to GetSysDic and not stored;
            // later members can reach only the tree, the factory settings and the dictionary.
            this.treeView = treeView;
            this.factorySettingsData = factorySettingsData;


            FactorySystemDictionary ffSD = new FactorySystemDictionary();
            SysDic = ffSD.GetSysDic(treeView, factorySettingsData, templateSettingsData, progreesFrm, ProjectInfo, executorSettingsData);


        }









    }


}
