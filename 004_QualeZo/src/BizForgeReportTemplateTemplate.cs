using System;
using System.Collections;
using CaltaVio;
using ProgressForms;

namespace QualeZo
{
	public class BizForgeReportTemplateTemplate
	{
		SystemDic SysDic;
		SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView;
		ArrayList[] factorySettingsData;

		public BizForgeReportTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
			ArrayList[] factorySettingsData)
		{
			// Save the view in a field for the component methods.
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary myDic = new FactorySystemDictionary();
			SysDic = myDic.GetSysDic(treeView , factorySettingsData);
		}
		public BizForgeReportTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
			ArrayList[] factorySettingsData,ArrayList templateSettingsData, ProgressFrm2 progreesFrm)
		{
			// Save the view in a field for the component methods.
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary myDic = new FactorySystemDictionary();
			SysDic = myDic.GetSysDic(treeView , factorySettingsData ,  templateSettingsData , progreesFrm);
		}
		
		public BizForgeReportTemplateTemplate(SpritesLibrary.DrawingSurfaceControl.SpriteTreeView treeView,
			ArrayList[] factorySettingsData,ArrayList templateSettingsData, ProgressFrm2 progreesFrm,
			ArrayList ProjectInfo , ArrayList executorSettingsData )
		{
			// Save the view in a field for the component methods.
			this.treeView = treeView;
			this.factorySettingsData = factorySettingsData;

			FactorySystemDictionary myDic = new FactorySystemDictionary();
			SysDic = myDic.GetSysDic(treeView , factorySettingsData ,  
				templateSettingsData , progreesFrm ,ProjectInfo , executorSettingsData);
		}

		
		public void Run(string generation_path_to_go)
		{
			generation_path_to_go = generation_path_to_go + "\\";

			CodeModifierLib.WorkSpace workSpace;
				for (int i = 0 ; i < SysDic.Forms.Count ;i++ )
				{
					for (int j = 0 ; j < SysDic.Forms[i].Views.Count ;j++ )
					{
						if (SysDic.Forms[i].Views[j].Type != "Report")
							break;
						
						workSpace = new CodeModifierLib.WorkSpace(generation_path_to_go + SysDic.Forms[i].Name + ".cs");
						workSpace.Write("using System;\r\n");
						workSpace.Write("using System.Drawing;\r\n");
						workSpace.Write("using System.Collections;\r\n");
						workSpace.Write("using System.ComponentModel;\r\n");
						workSpace.Write("using System.Windows.Forms;\r\n");
						workSpace.Write("using System.Data;\r\n");
						workSpace.Write("using System.IO;\r\n");
						workSpace.Write("using BLProvider;\r\n");
						workSpace.Write("using ReportsLibrary;\r\n");
						workSpace.Write("\r\n");
						
						workSpace.Write("namespace WinUI\r\n");
						workSpace.Write("{\r\n");


						workSpace.Write("\r\n");
						workSpace.Write("\t/// <summary>\r\n");
						workSpace.Write("\t/// Summary description for ");
						workSpace.EvaluateWrite(SysDic.Forms[i].Name);
						workSpace.Write("\r\n");
						workSpace.Write("\t/// </summary>\r\n");
						workSpace.Write("\tpublic class ");
							workSpace.EvaluateWrite(SysDic.Forms[i].Name);
							workSpace.Write(" : System.Windows.Forms.Form\r\n");
							workSpace.Write("\t{\r\n");

						int nComponents=0;
						int j1=0;
						int j2=0;
							int nCommands=0;
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
								#region Controls

                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
								{
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
									{
										case "LookUp":
											workSpace.Write("\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.ComboBox cmb");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.Label lbl");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											nComponents++;
											break;
									}
								}
								else
								{
									switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
									{
										case "String":
										case "Integer":
										case "Float":
										case "SmallInteger":
										case "BigInteger":
											workSpace.Write("\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.TextBox txt");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.Label lbl");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											nComponents++;
											break;
										case "bit":
											workSpace.Write("\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.CheckBox chk");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											nComponents++;
											break;
										case "DateTime":
										case "Date":
										case "Time":
											workSpace.Write("\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.DateTimePicker dt");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.Label lbl");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											nComponents++;
											break;
										case "Image":
											workSpace.Write("\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.PictureBox  ");
											workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate System.Windows.Forms.Button  ");
											workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
											workSpace.Write(";\r\n");
											workSpace.Write("\t\tprivate string ");
											workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name + "ImageFile");
											workSpace.Write(" = \"\";\r\n");
											nComponents++;
											break;
									}
								}
								#endregion
							}


							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
								workSpace.Write("\r\n");
								workSpace.Write("\t\tprivate System.Windows.Forms.Button ");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(";\r\n");
								nCommands++;
						}

						workSpace.Write("\r\n");
						workSpace.Write("\t\tprivate System.Windows.Forms.Label lblTitle;\r\n");
						workSpace.Write("\r\n");

						#region Calculating Cols & Rows
						int[] results = GetColRowNum(nComponents);
						int Rows = results[0];
						int Cols = results[1];

						int TxtXintendation_Px , TxtLblXintendation_Px;
						if(SystemDictionary.Internationalization.RightToLeft == 1)
						{
							TxtXintendation_Px=0;
							TxtLblXintendation_Px=0;
							j1 = Cols;
						}
						else
						{
							TxtLblXintendation_Px = 128;
							TxtXintendation_Px=88;
							j1=1;
						}

						#endregion

						#region Form Fields
							workSpace.Write("\r\n");
							workSpace.Write("\r\n");
							workSpace.Write("\t\t/// <summary>\r\n");
							workSpace.Write("\t\t/// Required designer variable.\r\n");
							workSpace.Write("\t\t/// </summary>\r\n");
							workSpace.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
							workSpace.Write("\r\n");
							workSpace.Write("\t\tpublic ");
								workSpace.EvaluateWrite(SysDic.Forms[i].Name);
								workSpace.Write("()\r\n");
								workSpace.Write("\t\t{\r\n");
								workSpace.Write("\t\t\t//\r\n");
								workSpace.Write("\t\t\t// Required for Windows Form Designer support\r\n");
								workSpace.Write("\t\t\t//\r\n");
								workSpace.Write("\t\t\tInitializeComponent();\r\n");
								workSpace.Write("\t\t\t//\r\n");
								workSpace.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
								workSpace.Write("\t\t\t//\r\n");
								workSpace.Write("\t\t}\r\n");
								workSpace.Write("\r\n");
								workSpace.Write("\t\t/// <summary>\r\n");
								workSpace.Write("\t\t/// Clean up any resources being used.\r\n");
								workSpace.Write("\t\t/// </summary>\r\n");
								workSpace.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
								workSpace.Write("\t\t{\r\n");
								workSpace.Write("\t\t\tif( disposing )\r\n");
								workSpace.Write("\t\t\t{\r\n");
								workSpace.Write("\t\t\t\tif(components != null)\r\n");
								workSpace.Write("\t\t\t\t{\r\n");
								workSpace.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
								workSpace.Write("\t\t\t\t}\r\n");
								workSpace.Write("\t\t\t}\r\n");
								workSpace.Write("\t\t\tbase.Dispose( disposing );\r\n");
								workSpace.Write("\t\t}\r\n");
								workSpace.Write("\t\t#region Windows Form Designer generated code\r\n");
								workSpace.Write("\t\t/// <summary>\r\n");
								workSpace.Write("\t\t/// Required method for Designer support - do not modify\r\n");
								workSpace.Write("\t\t/// the contents of this method with the code editor.\r\n");
								workSpace.Write("\t\t/// </summary>\r\n");
								workSpace.Write("\t\tprivate void InitializeComponent()\r\n");
								workSpace.Write("\t\t{\r\n");
								workSpace.Write("\r\n");
								for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
								{
									#region InitializeComponent()
                                    if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                    {
                                        switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                        {
                                            case "LookUp":
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.cmb");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" = new System.Windows.Forms.ComboBox();\r\n");
                                                workSpace.Write("\t\tthis.lbl");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write("=new System.Windows.Forms.Label();\r\n");
                                                workSpace.Write("\t\tthis.err");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write("=new System.Windows.Forms.ErrorProvider();\r\n");

                                                break;
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.txt");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" = new System.Windows.Forms.TextBox();\r\n");
                                                workSpace.Write("\t\tthis.lbl");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write("=new System.Windows.Forms.Label();\r\n");
                                                workSpace.Write("\t\tthis.err");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write("=new System.Windows.Forms.ErrorProvider();\r\n");
                                                break;
                                            case "bit":
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.chk");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" =new System.Windows.Forms.CheckBox();\r\n");
                                                break;
                                            case "DateTime":
                                            case "Date":
                                            case "Time":
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.dt");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" = new System.Windows.Forms.DateTimePicker();\r\n");
                                                workSpace.Write("\t\tthis.lbl");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" = new System.Windows.Forms.Label();\r\n");
                                                break;
                                            case "Image":
                                                workSpace.Write("\r\n"); 
                                                workSpace.Write("      \t\tthis.");
                                                workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" = new System.Windows.Forms.PictureBox();\r\n");  
                                                workSpace.Write("\t\tthis.");
                                                workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(" = new System.Windows.Forms.Button();\r\n");  
                                                break;
									}
								}
								#endregion
							}
							workSpace.Write("\r\n");
							workSpace.Write("\r\n");

							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
								#region InitializeComponent()
								workSpace.Write("\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(" = new System.Windows.Forms.Button();\r\n");
								#endregion
							}
							workSpace.Write("\r\n");
							workSpace.Write("\t\tthis.lblTitle = new System.Windows.Forms.Label();\r\n");
							workSpace.Write("\r\n");
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
								#region Fields Controls
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t//cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name= \"cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            workSpace.Write("\t\tthis.cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex= ");
                                            workSpace.EvaluateWrite(k);
                                            workSpace.Write(";\r\n");
                                            workSpace.Write("\t\tthis.cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"\";\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// ");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name = \"lbl");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex = 0;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                            workSpace.Write("  \t\t//\r\n");
                                            workSpace.Write("\t\t//this.");
                                            workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".ContainerControl = this;\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
												j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;		
                                    }
                                }
                                else
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
                                    {
                                        case "String":
                                        case "Integer":
                                        case "Float":
                                        case "SmallInteger":
                                        case "BigInteger":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name= \"txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            workSpace.Write("\t\tthis.txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex= ");
                                            workSpace.EvaluateWrite(k);
                                            workSpace.Write(";\r\n");
                                            workSpace.Write("\t\tthis.txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"\";\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// ");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name = \"lbl");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex = 0;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                            workSpace.Write("  \t\t//\r\n");
                                            workSpace.Write("\t\t//this.");
                                            workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".ContainerControl = this;\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
                                                j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;		
                                        case "bit":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name= \"chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex= ");
                                            workSpace.EvaluateWrite(k);
                                            workSpace.Write(";\r\n");
                                            workSpace.Write("\t\tthis.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            workSpace.Write("\";\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
                                                j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;
                                        case "DateTime":
                                        case "Date":
                                        case "Time":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("From\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime")
                                            {
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.dt");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(".CustomFormat = \"dd/MM/yyyy HH:mm:ss tt\";\r\n");
                                            }
                                            else if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Date")
                                            {
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.dt");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(".CustomFormat = \"dd/MM/yyyy\";\r\n");
                                            }
                                            else if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                            {
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tthis.dt");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(".CustomFormat = \"HH:mm:ss tt\";\r\n");
                                            }
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tthis.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Format = System.Windows.Forms.DateTimePickerFormat.Custom;\r\n");
                                            workSpace.Write("\t\tthis.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name= \"dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            workSpace.Write("\t\tthis.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex= ");
                                            workSpace.EvaluateWrite(k);
                                            workSpace.Write(";\r\n");
                                            workSpace.Write("\t\tthis.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"\";\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// ");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("From\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name = \"lbl");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex = 0;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
												j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                           break;
                                        case "Image":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// ");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");

                                            workSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name = \"");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size = new System.Drawing.Size(128, 30);\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex = 0;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabStop = false;\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\t// ");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\t//\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Location = new System.Drawing.Point(");
                                            workSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            workSpace.Write(",");
                                            workSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Name = \"");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("\";\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".TabIndex = 3;\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Click += new System.EventHandler(this.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("_Click);\r\n");
                                            workSpace.Write("\t\tthis.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Text = \"");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            workSpace.Write("\";\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
                                                j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;
									}
								}
								#endregion
							}

							workSpace.Write("\r\n");
							workSpace.Write("\t\t//\r\n");
							workSpace.Write("\t\t// lblTitle\r\n");
							workSpace.Write("\t\t//\r\n");
							workSpace.Write("\t\tthis.lblTitle.BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
							workSpace.Write("\t\tthis.lblTitle.Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
							workSpace.Write("\t\tthis.lblTitle.Location =  new System.Drawing.Point(0,0);\r\n");
							workSpace.Write("\t\tthis.lblTitle.Name = \"lblTitle\";\r\n");
							workSpace.Write("\t\tthis.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
							workSpace.Write("\t\tthis.lblTitle.Size =  new System.Drawing.Size(");
							workSpace.EvaluateWrite(224 * Cols + 56);
							workSpace.Write(", 48);\r\n");
							workSpace.Write("\t\tthis.lblTitle.TabIndex = 0;\r\n");
							workSpace.Write("\t\tthis.lblTitle.Text = \"");
							workSpace.EvaluateWrite(SysDic.Forms[i].DisplayName);
							workSpace.Write("\";\r\n");
							workSpace.Write("\t\tthis.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
							#region Command Buttons
							double commandsModNum = System.Math.IEEERemainder(nCommands , 2);
							int commandsFloorDiv = System.Convert.ToInt32(System.Math.Floor(nCommands / 2.0));
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
								workSpace.Write("\r\n");
								workSpace.Write("\t\t//\r\n");
								workSpace.Write("\t\t// ");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("\r\n");
								workSpace.Write("\t\t//\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
								if (commandsModNum == 0)
								{
									workSpace.Write("\r\n");
									workSpace.Write("\t\tthis.");
									workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
									workSpace.Write(".Location = new System.Drawing.Point(");
									workSpace.EvaluateWrite((224 * Cols + 56) / 2 + 8 + 91 * (commandsFloorDiv - 1));
									workSpace.Write(",");
									workSpace.EvaluateWrite(120 + (Rows) * 32);
									workSpace.Write(");\r\n");
								}
								else
								{
									workSpace.Write("\r\n");
									workSpace.Write("\t\tthis.");
									workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
									workSpace.Write(".Location = new System.Drawing.Point(");
									workSpace.EvaluateWrite(System.Math.Floor((224 * Cols + 56) / 2.0 - 37.5 +  91 * (commandsFloorDiv)));
									workSpace.Write(",");
									workSpace.EvaluateWrite(120 + ( Rows ) * 32);
									workSpace.Write(");\r\n");
								}
								workSpace.Write("\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".Name = \"");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("\";\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".Size = new System.Drawing.Size(75, 32);\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".TabIndex = 10;\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".Text = \"");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].DisplayName);
								workSpace.Write("\";\r\n");
								workSpace.Write("\t\tthis.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(".Click += new System.EventHandler(this.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("_Click);\r\n");
								commandsFloorDiv--;
							}
							#endregion

							workSpace.Write("\r\n");
							workSpace.Write("\t\t//\r\n");
							workSpace.Write("\t\t// ");
							workSpace.EvaluateWrite(SysDic.Forms[i].Name);
							workSpace.Write("\r\n");
							workSpace.Write("\t\t//\r\n");
							workSpace.Write("\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
							workSpace.Write("\t\t//this.BackgroundImage = Image.FromFile(\"bg.jpg\");\r\n");
							workSpace.Write("\t\tthis.ClientSize = new System.Drawing.Size(");
							workSpace.EvaluateWrite(224 * Cols + 56);
							workSpace.Write(",");
							workSpace.EvaluateWrite(32* (Rows) + 240);
							workSpace.Write(");\r\n");
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
								#region Form.Controls.Add
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.cmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.lbl");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
                                    {
                                        case "String":
                                        case "Integer":
                                        case "Float":
                                        case "SmallInteger":
                                        case "BigInteger":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.txt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.lbl");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            break;
                                        case "bit":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.chk");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            break;
                                        case "DateTime":
                                        case "Date":
                                        case "Time":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.dt");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            workSpace.Write("\t\tthis.Controls.Add(this.lbl");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");
                                            break;
                                        case "Image":
                                            workSpace.Write("\r\n"); 
                                            workSpace.Write("          \tthis.Controls.Add(this.");
                                            workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");  
                                            workSpace.Write("\t\tthis.Controls.Add(this.");
                                            workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(");\r\n");  
                                            break;
									}
								}
								#endregion
							}

							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
								workSpace.Write("\r\n");
								workSpace.Write("\t\tthis.Controls.Add(this.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write(");\r\n");
							}

							workSpace.Write("\r\n");
							workSpace.Write("\t\tthis.Controls.Add(this.lblTitle);\r\n");
							workSpace.Write("\t\tthis.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;\r\n");
							workSpace.Write("\t\tthis.Name = \"");
							workSpace.EvaluateWrite(SysDic.Forms[i].Name);
							workSpace.Write("\";\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1) 
							{
								workSpace.Write("\r\n");
								workSpace.Write("\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
							}
							else 
							{
								workSpace.Write("\r\n");
								workSpace.Write("\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
							}
							workSpace.Write("\r\n");
							workSpace.Write("\t\tthis.ShowInTaskbar = false;\r\n");
							workSpace.Write("\t\tthis.Text = \"\";\r\n");
							workSpace.Write("\t\tthis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n");
							workSpace.Write("\t\tthis.Load += new System.EventHandler(this.");
							workSpace.EvaluateWrite(SysDic.Forms[i].Name + "_Load");
							workSpace.Write(");\r\n");
							workSpace.Write("\t\tthis.ResumeLayout(false);\r\n");
							workSpace.Write("\t}\r\n");
							workSpace.Write("\t#endregion\r\n");
							#endregion

							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
                                if (!SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                    {
										workSpace.Write("\r\n");
										workSpace.Write("\t\tprivate void ");
										workSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
										workSpace.Write("_Click(object sender, System.EventArgs e)\r\n");
										workSpace.Write("\t\t{\r\n");
										workSpace.Write("\t\t\tOpenFileDialog opFile = new OpenFileDialog();\r\n");
										workSpace.Write("\t\t\topFile.Filter = \"Image Files (*.bmp)|*.bmp\";\r\n");
										workSpace.Write("\t\t\tif (opFile.ShowDialog() == DialogResult.OK)\r\n");
										workSpace.Write("\t\t\t{\r\n");
										workSpace.Write("\t\t\t\tthis.");
										workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name + "ImageFile");
                                        workSpace.Write(" = opFile.FileName.ToString();\r\n");
                                        workSpace.Write("\t\t\t\t");
                                        workSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
										workSpace.Write(".Image = new Bitmap(");
										workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name + "ImageFile");
										workSpace.Write(");\r\n");
										workSpace.Write("\t\t\t}\r\n");
										workSpace.Write("\t\t}\r\n");
                                 	}
								}
							}
							
							workSpace.Write("\r\n");
							workSpace.Write("\tprivate void ");
							workSpace.EvaluateWrite(SysDic.Forms[i].Name + "_Load");
							workSpace.Write("(object sender, System.EventArgs e)\r\n");
							workSpace.Write("\t{\r\n");
							
							#region Lookup Combobox Initializittion
							workSpace.Write("\t\tDataSet ds = new DataSet();\r\n");
							for (int k = 0 ; k < SysDic.Forms[i].Views[j].Fields.Count;k++)
							{
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tBL");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].FieldBizEntity.Name);
                                            workSpace.Write(" bl");
                                            workSpace.EvaluateWrite(k);
                                            workSpace.Write(" = new BL");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].FieldBizEntity.Name);
                                            workSpace.Write("();\r\n");
                                            workSpace.Write("\t\tds = bl");
                                            workSpace.EvaluateWrite(k);
                                            workSpace.Write(".GetAll");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write("();\r\n");
                                            workSpace.Write("\t\tcmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".DataSource = ds.Tables[0];\r\n");
                                            if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.MainField != null)
                                            {
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tcmb");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(".DisplayMember = \"");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.MainField.Name);
                                                workSpace.Write("\";\r\n");
                                            }
                                            else
                                            {
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\tcmb");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                workSpace.Write(".DisplayMember = \"ID\";\r\n");
                                            }
                                            workSpace.Write("\r\n");
                                            workSpace.Write("\t\tcmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".ValueMember = \"ID\";\r\n");
                                            workSpace.Write("\t\tcmb");
                                            workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            workSpace.Write(".Refresh();\r\n");
                                            break;
									}
								}
							}
							#endregion

							workSpace.Write("\r\n");
							workSpace.Write("\t}\r\n");
							workSpace.Write("\t\r\n");
							
							#region Click Procedures
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
								workSpace.Write("\r\n");
								workSpace.Write("\tprivate void ");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("_Click(object sender,System.EventArgs e)\r\n");
								workSpace.Write("\t{\r\n");

								#region Validate

								workSpace.Write("\t\tif (Validate");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("())\r\n");
								workSpace.Write("\t\t{\r\n");


								for (int n = 0 ; 
									n < SysDic.Forms[i].Views[j].Commands[k].Parameters.Count ;
									n++ )
								{
									if (SysDic.Forms[i].Views[j].Fields.IndexOf(
										SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName)!= -1)
										if (!SysDic.Forms[i].Views[j].Fields[
											SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].IsRelational)
											if (SysDic.Forms[i].Views[j].Fields[
												SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].DataType == "Image")
											{
												workSpace.Write("\r\n");
												workSpace.Write("\t\tbyte[] Image");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write("Data = new byte[]{0};\r\n");
												workSpace.Write("\t\tif (");
												workSpace.EvaluateWrite(
													SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName + "ImageFile");
												workSpace.Write(" != string.Empty)\r\n");
												workSpace.Write("\t\t{\r\n");
												workSpace.Write("\t\t\tFileStream fs = new FileStream(");
												workSpace.EvaluateWrite(
													SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName + "ImageFile");
												workSpace.Write(",FileMode.OpenOrCreate,FileAccess.Read);\r\n");
												workSpace.Write("\t\t\tImage");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write("Data = new byte[fs.Length];\r\n");
												workSpace.Write("\t\t\tfs.Read(Image");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write("Data,0,(int) fs.Length);\r\n");
												workSpace.Write("\t\t\tfs.Close();\r\n");
												workSpace.Write("\t\t}\r\n");
											}

								}

								workSpace.Write("\r\n");
								workSpace.Write("\r\n");
								#endregion

								workSpace.Write("\t\tDataSet ds = new DataSet();\r\n");
								workSpace.Write("\t\tBLReports bl = new BLReports();\r\n");
								workSpace.Write("\t\tds = bl.");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("(\r\n");
								for (int n = 0 ; 
									n < SysDic.Forms[i].Views[j].Commands[k].Parameters.Count ;
									n++ )
								{
                                    if (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].IsRelational)
                                    {
										if (n != 0) workSpace.Write(" , ");
										workSpace.Write(" cmb");
										workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
										workSpace.Write(".SelectedValue.ToString()\r\n");
									}
									else
									{
										switch (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].DataType)
										{
											case "String":
											case "Integer":
											case "Float":
											case "SmallInteger":
											case "BigInteger":
												if (n != 0) workSpace.Write(" , ");
												workSpace.Write(" txt");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write(".Text\r\n");
												break;
											case "bit":
												if (n != 0) workSpace.Write(" , ");
												workSpace.Write(" chk");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write(".Checked\r\n");
												break;
											case "DateTime":
												if (n != 0) workSpace.Write(" , ");
												workSpace.Write(" dt");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write(".Value.ToString()\r\n");
												break;
											case "Date":
												if (n != 0) workSpace.Write(" , ");
												workSpace.Write(" dt");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write(".Value.ToShortDateString()\r\n");
												break;
											case "Time":
												if (n != 0) workSpace.Write(" , ");
												workSpace.Write(" dt");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write(".Value.ToLongTimeString()\r\n");
												break;
											case "Image":
												if (n != 0) workSpace.Write(" , ");
												workSpace.Write(" Image");
												workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												workSpace.Write("Data\r\n");
												break;

										}
									}
								}
								workSpace.Write("\r\n\t\t\t\t\t\t\t\t);\r\n");
								workSpace.Write("\t\t\tReport report = new Report(\"");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Name);
								workSpace.Write("\");\r\n");
								workSpace.Write("\t\t\treport.append(ds);\r\n");
								workSpace.Write("\t\t\tReportsManager rm = new ReportsManager();\r\n");
								workSpace.Write("\t\t\trm.addReport(report);\r\n");
								workSpace.Write("\t\t\trm.viewReports();\r\n");
								workSpace.Write("\t\t\r\n");


								
								workSpace.Write("\t\t \r\n");
								workSpace.Write("\t\t}\r\n");

								workSpace.Write("\t}\r\n");

								workSpace.Write("\tprivate bool Validate");
								workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								workSpace.Write("()\r\n");
								workSpace.Write("\t{\r\n");

								workSpace.Write("\r\n");
								for (int n = 0 ; 
									n < SysDic.Forms[i].Views[j].Commands[k].Parameters.Count ;
									n++ )
								{
                                    if (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].IsRelational)
                                    {
                                        switch (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].RelationType)
                                        {
                                            case "LookUp":
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\t\tBL");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
                                                workSpace.Write(" bl");
                                                workSpace.EvaluateWrite(n);
                                                workSpace.Write(" = new BL");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
                                                workSpace.Write("();\r\n");
                                                workSpace.Write("\t\t\tif (!(bl");
                                                workSpace.EvaluateWrite(n);
                                                workSpace.Write(".ValidateBy");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write("(");
                                                workSpace.EvaluateWrite("cmb" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(".SelectedIndex)))\r\n");
                                                workSpace.Write("\t\t\t{\r\n");
                                                workSpace.Write("\t\t\t\t");
                                                workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(".SetError(");
                                                workSpace.EvaluateWrite("cmb" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(",\"Not a True Value\");\r\n");
                                                workSpace.Write("\t\t\t\treturn false;\r\n");
                                                workSpace.Write("\t\t\t}\r\n");
                                                workSpace.Write("\t\t\telse\r\n");
                                                workSpace.Write("\t\t\t{\r\n");
                                                workSpace.Write("\t\t\t\t");
                                                workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(".SetError(");
                                                workSpace.EvaluateWrite("cmb" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(",\"\");\r\n");
                                                workSpace.Write("\t\t\t}\r\n");
                                                break;	
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
                                                workSpace.Write("\r\n");
                                                workSpace.Write("\t\t\tBL");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
                                                workSpace.Write(" bl");
                                                workSpace.EvaluateWrite(n);
                                                workSpace.Write(" = new BL");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
                                                workSpace.Write("();\r\n");
                                                workSpace.Write("\t\t\tif (!(bl");
                                                workSpace.EvaluateWrite(n);
                                                workSpace.Write(".ValidateBy");
                                                workSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write("(");
                                                workSpace.EvaluateWrite("txt" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(".Text)))\r\n");
                                                workSpace.Write("\t\t\t{\r\n");
                                                workSpace.Write("\t\t\t\t");
                                                workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(".SetError(");
                                                workSpace.EvaluateWrite("txt" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(",\"Not a True Value\");\r\n");
                                                workSpace.Write("\t\t\t\treturn false;\r\n");
                                                workSpace.Write("\t\t\t}\r\n");
                                                workSpace.Write("\t\t\telse\r\n");
                                                workSpace.Write("\t\t\t{\r\n");
                                                workSpace.Write("\t\t\t\t");
                                                workSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(".SetError(");
                                                workSpace.EvaluateWrite("txt" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                workSpace.Write(",\"\");\r\n");
                                                workSpace.Write("\t\t\t}\r\n");
                                                break;	
                                        }
                                    }
								}
								workSpace.Write("\r\n");
								workSpace.Write("\t\t\treturn true;\r\n");
								workSpace.Write("\r\n");
								workSpace.Write("\t\t}\r\n");
							}
							#endregion

							workSpace.Write("\r\n");
							workSpace.Write("\r\n");
							workSpace.Write("\t\t\r\n");
							workSpace.Write("\t\r\n");
							workSpace.Write("\r\n");

						workSpace.Write("\t}\r\n");
						workSpace.Write("}\r\n");
						workSpace.Close();
						break;
					}
				}
		}

		private int[] GetColRowNum(double controlsNum)
		{
			double numerator = 6.0;

			int nCols = 0;
			
			int nRows = Convert.ToInt32(System.Math.Ceiling(controlsNum/numerator));
			if(nRows != 0)
                nCols = Convert.ToInt32(System.Math.Ceiling(controlsNum / nRows));

			int[] res = new int[2] ;
			res[0] = nCols;
			res[1] = nRows;

			return res;
		}

		public System.Collections.ArrayList RunExe()
		{
			CodeModifierLib.EXEWorkSpace exeWorkSpace = new CodeModifierLib.EXEWorkSpace();
#if (!DEBUG)
		try
		{		
#endif
			for (int i = 0 ;i < SysDic.Forms.Count ;i++ )
			{
				for (int j = 0 ; j < SysDic.Forms[i].Views.Count ;j++ )
				{
					if (SysDic.Forms[i].Views[j].Type != "Report")
						break;
					
					exeWorkSpace.StartNewWorkSpace(SysDic.Forms[i].Name + ".cs");
					exeWorkSpace.Write("using System;\r\n");
					exeWorkSpace.Write("using System.Drawing;\r\n");
					exeWorkSpace.Write("using System.Collections;\r\n");
					exeWorkSpace.Write("using System.ComponentModel;\r\n");
					exeWorkSpace.Write("using System.Windows.Forms;\r\n");
					exeWorkSpace.Write("using System.Data;\r\n");
					exeWorkSpace.Write("using System.IO;\r\n");
					exeWorkSpace.Write("using BLProvider;\r\n");
					exeWorkSpace.Write("using ReportsLibrary;\r\n");
					exeWorkSpace.Write("\r\n");
						
					exeWorkSpace.Write("namespace WinUI\r\n");
					exeWorkSpace.Write("{\r\n");


					exeWorkSpace.Write("\r\n");
					exeWorkSpace.Write("\t/// <summary>\r\n");
					exeWorkSpace.Write("\t/// Summary description for ");
					exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name);
					exeWorkSpace.Write("\r\n");
					exeWorkSpace.Write("\t/// </summary>\r\n");
					exeWorkSpace.Write("\tpublic class ");
						exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name);
						exeWorkSpace.Write(" : System.Windows.Forms.Form\r\n");
						exeWorkSpace.Write("\t{\r\n");

					int nComponents=0;
					int j1=0;
					int j2=0;
						int nCommands=0;
						for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
						{
							#region Controls

                            if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
							{
                                switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
								{
									case "LookUp":
                                        exeWorkSpace.Write("\r\n");
                                        exeWorkSpace.Write("\t\tprivate System.Windows.Forms.ComboBox cmb");
                                        exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                        exeWorkSpace.Write(";\r\n");
                                        exeWorkSpace.Write("\t\tprivate System.Windows.Forms.Label lbl");
                                        exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                        exeWorkSpace.Write(";\r\n");
                                        exeWorkSpace.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
                                        exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                        exeWorkSpace.Write(";\r\n");
										nComponents++;
										break;
								}
							}
							else
							{
								switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
								{
									case "String":
									case "Integer":
									case "Float":
									case "SmallInteger":
									case "BigInteger":
									    exeWorkSpace.Write("\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.TextBox txt");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.Label lbl");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.ErrorProvider err");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
										nComponents++;
										break;
									case "bit":
									    exeWorkSpace.Write("\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.CheckBox chk");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
										nComponents++;
										break;
									case "DateTime":
									case "Date":
									case "Time":
									    exeWorkSpace.Write("\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.DateTimePicker dt");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.Label lbl");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
										nComponents++;
										break;
									case "Image":
									    exeWorkSpace.Write("\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.PictureBox  ");
									    exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
									    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.Button  ");
									    exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
									    exeWorkSpace.Write(";\r\n");
									    exeWorkSpace.Write("\t\tprivate string ");
									    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name + "ImageFile");
									    exeWorkSpace.Write(" = \"\";\r\n");
										nComponents++;
										break;
								}
							}
							#endregion
						}


						for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
						{
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\tprivate System.Windows.Forms.Button ");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
						    exeWorkSpace.Write(";\r\n");
							nCommands++;
					}

					exeWorkSpace.Write("\r\n");
					exeWorkSpace.Write("\t\tprivate System.Windows.Forms.Label lblTitle;\r\n");
					exeWorkSpace.Write("\r\n");

					#region Calculating Cols & Rows
					int[] results = GetColRowNum(nComponents);
					int Rows = results[0];
					int Cols = results[1];

					int TxtXintendation_Px , TxtLblXintendation_Px;
					if(SystemDictionary.Internationalization.RightToLeft == 1)
					{
						TxtXintendation_Px=0;
						TxtLblXintendation_Px=0;
						j1 = Cols;
					}
					else
					{
						TxtLblXintendation_Px = 128;
						TxtXintendation_Px=88;
						j1=1;
					}

					#endregion

					#region Form Fields
						exeWorkSpace.Write("\r\n");
						exeWorkSpace.Write("\r\n");
						exeWorkSpace.Write("\t\t/// <summary>\r\n");
						exeWorkSpace.Write("\t\t/// Required designer variable.\r\n");
						exeWorkSpace.Write("\t\t/// </summary>\r\n");
						exeWorkSpace.Write("\t\tprivate System.ComponentModel.Container components = null;\r\n");
						exeWorkSpace.Write("\r\n");
						exeWorkSpace.Write("\t\tpublic ");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name);
						    exeWorkSpace.Write("()\r\n");
						    exeWorkSpace.Write("\t\t{\r\n");
						    exeWorkSpace.Write("\t\t\t//\r\n");
						    exeWorkSpace.Write("\t\t\t// Required for Windows Form Designer support\r\n");
						    exeWorkSpace.Write("\t\t\t//\r\n");
						    exeWorkSpace.Write("\t\t\tInitializeComponent();\r\n");
						    exeWorkSpace.Write("\t\t\t//\r\n");
						    exeWorkSpace.Write("\t\t\t// TODO: Add any constructor code after InitializeComponent call\r\n");
						    exeWorkSpace.Write("\t\t\t//\r\n");
						    exeWorkSpace.Write("\t\t}\r\n");
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\t/// <summary>\r\n");
						    exeWorkSpace.Write("\t\t/// Clean up any resources being used.\r\n");
						    exeWorkSpace.Write("\t\t/// </summary>\r\n");
						    exeWorkSpace.Write("\t\tprotected override void Dispose( bool disposing )\r\n");
						    exeWorkSpace.Write("\t\t{\r\n");
						    exeWorkSpace.Write("\t\t\tif( disposing )\r\n");
						    exeWorkSpace.Write("\t\t\t{\r\n");
						    exeWorkSpace.Write("\t\t\t\tif(components != null)\r\n");
						    exeWorkSpace.Write("\t\t\t\t{\r\n");
						    exeWorkSpace.Write("\t\t\t\t\tcomponents.Dispose();\r\n");
						    exeWorkSpace.Write("\t\t\t\t}\r\n");
						    exeWorkSpace.Write("\t\t\t}\r\n");
						    exeWorkSpace.Write("\t\t\tbase.Dispose( disposing );\r\n");
						    exeWorkSpace.Write("\t\t}\r\n");
						    exeWorkSpace.Write("\t\t#region Windows Form Designer generated code\r\n");
						    exeWorkSpace.Write("\t\t/// <summary>\r\n");
						    exeWorkSpace.Write("\t\t/// Required method for Designer support - do not modify\r\n");
						    exeWorkSpace.Write("\t\t/// the contents of this method with the code editor.\r\n");
						    exeWorkSpace.Write("\t\t/// </summary>\r\n");
						    exeWorkSpace.Write("\t\tprivate void InitializeComponent()\r\n");
						    exeWorkSpace.Write("\t\t{\r\n");
						    exeWorkSpace.Write("\r\n");
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
								#region InitializeComponent()
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" = new System.Windows.Forms.ComboBox();\r\n");
                                            exeWorkSpace.Write("\t\tthis.lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("=new System.Windows.Forms.Label();\r\n");
                                            exeWorkSpace.Write("\t\tthis.err");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("=new System.Windows.Forms.ErrorProvider();\r\n");

                                            break;
                                    }
                                }
                                else
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
                                    {
                                        case "String":
                                        case "Integer":
                                        case "Float":
                                        case "SmallInteger":
                                        case "BigInteger":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" = new System.Windows.Forms.TextBox();\r\n");
                                            exeWorkSpace.Write("\t\tthis.lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("=new System.Windows.Forms.Label();\r\n");
                                            exeWorkSpace.Write("\t\tthis.err");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("=new System.Windows.Forms.ErrorProvider();\r\n");
                                            break;
                                        case "bit":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" =new System.Windows.Forms.CheckBox();\r\n");
                                            break;
                                        case "DateTime":
                                        case "Date":
                                        case "Time":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" = new System.Windows.Forms.DateTimePicker();\r\n");
                                            exeWorkSpace.Write("\t\tthis.lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" = new System.Windows.Forms.Label();\r\n");
                                            break;
                                        case "Image":
                                            exeWorkSpace.Write("\r\n"); 
                                            exeWorkSpace.Write("      \t\tthis.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" = new System.Windows.Forms.PictureBox();\r\n");  
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(" = new System.Windows.Forms.Button();\r\n");  
                                            break;
									}
								}
								#endregion
							}
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\r\n");

							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
								#region InitializeComponent()
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\tthis.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(" = new System.Windows.Forms.Button();\r\n");
								#endregion
							}
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle = new System.Windows.Forms.Label();\r\n");
						    exeWorkSpace.Write("\r\n");
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
								#region Fields Controls
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t//cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name= \"cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex= ");
                                            exeWorkSpace.EvaluateWrite(k);
                                            exeWorkSpace.Write(";\r\n");
                                            exeWorkSpace.Write("\t\tthis.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"\";\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// ");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name = \"lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex = 0;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                            exeWorkSpace.Write("  \t\t//\r\n");
                                            exeWorkSpace.Write("\t\t//this.");
                                            exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".ContainerControl = this;\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
												j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;		
                                    }
                                }
                                else
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
                                    {
                                        case "String":
                                        case "Integer":
                                        case "Float":
                                        case "SmallInteger":
                                        case "BigInteger":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name= \"txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex= ");
                                            exeWorkSpace.EvaluateWrite(k);
                                            exeWorkSpace.Write(";\r\n");
                                            exeWorkSpace.Write("\t\tthis.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"\";\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// ");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name = \"lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex = 0;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                            exeWorkSpace.Write("  \t\t//\r\n");
                                            exeWorkSpace.Write("\t\t//this.");
                                            exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".ContainerControl = this;\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
                                                j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;		
                                        case "bit":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".BackColor = System.Drawing.Color.Transparent;\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name= \"chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex= ");
                                            exeWorkSpace.EvaluateWrite(k);
                                            exeWorkSpace.Write(";\r\n");
                                            exeWorkSpace.Write("\t\tthis.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            exeWorkSpace.Write("\";\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
                                                j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;
                                        case "DateTime":
                                        case "Date":
                                        case "Time":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("From\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            if (SysDic.Forms[i].Views[j].Fields[k].DataType == "DateTime")
                                            {
                                                exeWorkSpace.Write("\r\n");
                                                exeWorkSpace.Write("\t\tthis.dt");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                exeWorkSpace.Write(".CustomFormat = \"dd/MM/yyyy HH:mm:ss tt\";\r\n");
                                            }
                                            else if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Date")
                                            {
                                                exeWorkSpace.Write("\r\n");
                                                exeWorkSpace.Write("\t\tthis.dt");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                exeWorkSpace.Write(".CustomFormat = \"dd/MM/yyyy\";\r\n");
                                            }
                                            else if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Time")
                                            {
                                                exeWorkSpace.Write("\r\n");
                                                exeWorkSpace.Write("\t\tthis.dt");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                exeWorkSpace.Write(".CustomFormat = \"HH:mm:ss tt\";\r\n");
                                            }
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Format = System.Windows.Forms.DateTimePickerFormat.Custom;\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name= \"dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size=new System.Drawing.Size(128, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex= ");
                                            exeWorkSpace.EvaluateWrite(k);
                                            exeWorkSpace.Write(";\r\n");
                                            exeWorkSpace.Write("\t\tthis.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"\";\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// ");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("From\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name = \"lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex = 0;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("lbl" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
												j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                           break;
                                        case "Image":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// ");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");

                                            exeWorkSpace.EvaluateWrite( 40 + TxtXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 + (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name = \"");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size = new System.Drawing.Size(128, 30);\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex = 0;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabStop = false;\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\t// ");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\t//\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Location = new System.Drawing.Point(");
                                            exeWorkSpace.EvaluateWrite( 168 - TxtLblXintendation_Px + (j1 - 1) * 224 );
                                            exeWorkSpace.Write(",");
                                            exeWorkSpace.EvaluateWrite( 48 +  (j2 + 1) * 32);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Name = \"");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("\";\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Size = new System.Drawing.Size(88, 20);\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".TabIndex = 3;\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Click += new System.EventHandler(this.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("_Click);\r\n");
                                            exeWorkSpace.Write("\t\tthis.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Text = \"");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].DisplayName);
                                            exeWorkSpace.Write("\";\r\n");
                                            j2++;
                                            if (j2 >= Rows)
                                            {
                                                j2=0;
												if(SystemDictionary.Internationalization.RightToLeft == 1) j1--;
												else j1++;
                                            }
                                            break;
									}
								}
								#endregion
							}

						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\t//\r\n");
						    exeWorkSpace.Write("\t\t// lblTitle\r\n");
						    exeWorkSpace.Write("\t\t//\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.Font = new System.Drawing.Font(\"Arial\", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.Location =  new System.Drawing.Point(0,0);\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.Name = \"lblTitle\";\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.Size =  new System.Drawing.Size(");
						    exeWorkSpace.EvaluateWrite(224 * Cols + 56);
						    exeWorkSpace.Write(", 48);\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.TabIndex = 0;\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.Text = \"");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].DisplayName);
						    exeWorkSpace.Write("\";\r\n");
						    exeWorkSpace.Write("\t\tthis.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;\r\n");
						    #region Command Buttons
						    double commandsModNum = System.Math.IEEERemainder(nCommands , 2);
						    int commandsFloorDiv = System.Convert.ToInt32(System.Math.Floor(nCommands / 2.0));
						    for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
						    {
						        exeWorkSpace.Write("\r\n");
						        exeWorkSpace.Write("\t\t//\r\n");
						        exeWorkSpace.Write("\t\t// ");
						        exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
						        exeWorkSpace.Write("\r\n");
						        exeWorkSpace.Write("\t\t//\r\n");
						        exeWorkSpace.Write("\t\tthis.");
						        exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
						        exeWorkSpace.Write(".BackColor = System.Drawing.Color.LightSkyBlue;\r\n");
						        exeWorkSpace.Write("\t\tthis.");
						        exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
						        exeWorkSpace.Write(".Font = new System.Drawing.Font(\"Arial\", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));\r\n");
								if (commandsModNum == 0)
								{
								    exeWorkSpace.Write("\r\n");
								    exeWorkSpace.Write("\t\tthis.");
								    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								    exeWorkSpace.Write(".Location = new System.Drawing.Point(");
								    exeWorkSpace.EvaluateWrite((224 * Cols + 56) / 2 + 8 + 91 * (commandsFloorDiv - 1));
								    exeWorkSpace.Write(",");
								    exeWorkSpace.EvaluateWrite(120 + (Rows) * 32);
								    exeWorkSpace.Write(");\r\n");
								}
								else
								{
								    exeWorkSpace.Write("\r\n");
								    exeWorkSpace.Write("\t\tthis.");
								    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								    exeWorkSpace.Write(".Location = new System.Drawing.Point(");
								    exeWorkSpace.EvaluateWrite(System.Math.Floor((224 * Cols + 56) / 2.0 - 37.5 +  91 * (commandsFloorDiv)));
								    exeWorkSpace.Write(",");
								    exeWorkSpace.EvaluateWrite(120 + ( Rows ) * 32);
								    exeWorkSpace.Write(");\r\n");
								}
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\tthis.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(".Name = \"");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write("\";\r\n");
							    exeWorkSpace.Write("\t\tthis.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(".Size = new System.Drawing.Size(75, 32);\r\n");
							    exeWorkSpace.Write("\t\tthis.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(".TabIndex = 10;\r\n");
							    exeWorkSpace.Write("\t\tthis.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(".Text = \"");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].DisplayName);
							    exeWorkSpace.Write("\";\r\n");
							    exeWorkSpace.Write("\t\tthis.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(".Click += new System.EventHandler(this.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write("_Click);\r\n");
								commandsFloorDiv--;
							}
							#endregion

						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\t//\r\n");
						    exeWorkSpace.Write("\t\t// ");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name);
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\t//\r\n");
						    exeWorkSpace.Write("\t\tthis.AutoScaleBaseSize = new System.Drawing.Size(5, 13);\r\n");
						    exeWorkSpace.Write("\t\t//this.BackgroundImage = Image.FromFile(\"bg.jpg\");\r\n");
						    exeWorkSpace.Write("\t\tthis.ClientSize = new System.Drawing.Size(");
						    exeWorkSpace.EvaluateWrite(224 * Cols + 56);
						    exeWorkSpace.Write(",");
						    exeWorkSpace.EvaluateWrite(32* (Rows) + 240);
						    exeWorkSpace.Write(");\r\n");
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
								#region Form.Controls.Add
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.cmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].DataType)
                                    {
                                        case "String":
                                        case "Integer":
                                        case "Float":
                                        case "SmallInteger":
                                        case "BigInteger":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.txt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            break;
                                        case "bit":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.chk");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            break;
                                        case "DateTime":
                                        case "Date":
                                        case "Time":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.dt");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.lbl");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");
                                            break;
                                        case "Image":
                                            exeWorkSpace.Write("\r\n"); 
                                            exeWorkSpace.Write("          \tthis.Controls.Add(this.");
                                            exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");  
                                            exeWorkSpace.Write("\t\tthis.Controls.Add(this.");
                                            exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(");\r\n");  
                                            break;
									}
								}
								#endregion
							}

							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\tthis.Controls.Add(this.");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write(");\r\n");
							}

						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\tthis.Controls.Add(this.lblTitle);\r\n");
						    exeWorkSpace.Write("\t\tthis.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;\r\n");
						    exeWorkSpace.Write("\t\tthis.Name = \"");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name);
						    exeWorkSpace.Write("\";\r\n");
							if(SystemDictionary.Internationalization.RightToLeft == 1) 
							{
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;\r\n");
							}
							else 
							{
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\tthis.RightToLeft = System.Windows.Forms.RightToLeft.No;\r\n");
							}
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\tthis.ShowInTaskbar = false;\r\n");
						    exeWorkSpace.Write("\t\tthis.Text = \"\";\r\n");
						    exeWorkSpace.Write("\t\tthis.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;\r\n");
						    exeWorkSpace.Write("\t\tthis.Load += new System.EventHandler(this.");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name + "_Load");
						    exeWorkSpace.Write(");\r\n");
						    exeWorkSpace.Write("\t\tthis.ResumeLayout(false);\r\n");
						    exeWorkSpace.Write("\t}\r\n");
						    exeWorkSpace.Write("\t#endregion\r\n");
							#endregion

							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Fields.Count ; k ++)
							{
                                if (!SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    if (SysDic.Forms[i].Views[j].Fields[k].DataType == "Image")
                                    {
										exeWorkSpace.Write("\r\n");
										exeWorkSpace.Write("\t\tprivate void ");
										exeWorkSpace.EvaluateWrite("imgCmd" + SysDic.Forms[i].Views[j].Fields[k].Name);
										exeWorkSpace.Write("_Click(object sender, System.EventArgs e)\r\n");
										exeWorkSpace.Write("\t\t{\r\n");
										exeWorkSpace.Write("\t\t\tOpenFileDialog opFile = new OpenFileDialog();\r\n");
										exeWorkSpace.Write("\t\t\topFile.Filter = \"Image Files (*.bmp)|*.bmp\";\r\n");
										exeWorkSpace.Write("\t\t\tif (opFile.ShowDialog() == DialogResult.OK)\r\n");
										exeWorkSpace.Write("\t\t\t{\r\n");
										exeWorkSpace.Write("\t\t\t\tthis.");
										exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name + "ImageFile");
                                        exeWorkSpace.Write(" = opFile.FileName.ToString();\r\n");
                                        exeWorkSpace.Write("\t\t\t\t");
                                        exeWorkSpace.EvaluateWrite("img" + SysDic.Forms[i].Views[j].Fields[k].Name);
										exeWorkSpace.Write(".Image = new Bitmap(");
										exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name + "ImageFile");
										exeWorkSpace.Write(");\r\n");
										exeWorkSpace.Write("\t\t\t}\r\n");
										exeWorkSpace.Write("\t\t}\r\n");
                                 	}
								}
							}
							
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\tprivate void ");
						    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Name + "_Load");
						    exeWorkSpace.Write("(object sender, System.EventArgs e)\r\n");
						    exeWorkSpace.Write("\t{\r\n");
							
							#region Lookup Combobox Initializittion
						    exeWorkSpace.Write("\t\tDataSet ds = new DataSet();\r\n");
							for (int k = 0 ; k < SysDic.Forms[i].Views[j].Fields.Count;k++)
							{
                                if (SysDic.Forms[i].Views[j].Fields[k].IsRelational)
                                {
                                    switch (SysDic.Forms[i].Views[j].Fields[k].RelationType)
                                    {
                                        case "LookUp":
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tBL");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].FieldBizEntity.Name);
                                            exeWorkSpace.Write(" bl");
                                            exeWorkSpace.EvaluateWrite(k);
                                            exeWorkSpace.Write(" = new BL");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].FieldBizEntity.Name);
                                            exeWorkSpace.Write("();\r\n");
                                            exeWorkSpace.Write("\t\tds = bl");
                                            exeWorkSpace.EvaluateWrite(k);
                                            exeWorkSpace.Write(".GetAll");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write("();\r\n");
                                            exeWorkSpace.Write("\t\tcmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".DataSource = ds.Tables[0];\r\n");
                                            if(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.MainField != null)
                                            {
                                                exeWorkSpace.Write("\r\n");
                                                exeWorkSpace.Write("\t\tcmb");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                exeWorkSpace.Write(".DisplayMember = \"");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].RelatedBizEntity.MainField.Name);
                                                exeWorkSpace.Write("\";\r\n");
                                            }
                                            else
                                            {
                                                exeWorkSpace.Write("\r\n");
                                                exeWorkSpace.Write("\t\tcmb");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                                exeWorkSpace.Write(".DisplayMember = \"ID\";\r\n");
                                            }
                                            exeWorkSpace.Write("\r\n");
                                            exeWorkSpace.Write("\t\tcmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".ValueMember = \"ID\";\r\n");
                                            exeWorkSpace.Write("\t\tcmb");
                                            exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[k].Name);
                                            exeWorkSpace.Write(".Refresh();\r\n");
                                            break;
									}
								}
							}
							#endregion

						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t}\r\n");
						    exeWorkSpace.Write("\t\r\n");
							
							#region Click Procedures
							for (int k = 0 ; k  < SysDic.Forms[i].Views[j].Commands.Count ; k ++)
							{
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\tprivate void ");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write("_Click(object sender,System.EventArgs e)\r\n");
							    exeWorkSpace.Write("\t{\r\n");

								#region Validate

							    exeWorkSpace.Write("\t\tif (Validate");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write("())\r\n");
							    exeWorkSpace.Write("\t\t{\r\n");

								
								for (int n = 0 ; 
									n < SysDic.Forms[i].Views[j].Commands[k].Parameters.Count ;
									n++ )
								{
									if (SysDic.Forms[i].Views[j].Fields.IndexOf(
										SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName)!= -1)
									if (!SysDic.Forms[i].Views[j].Fields[
										SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].IsRelational)
                                    if (SysDic.Forms[i].Views[j].Fields[
										SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].DataType == "Image")
                                    {
										exeWorkSpace.Write("\r\n");
										exeWorkSpace.Write("\t\tbyte[] Image");
										exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
										exeWorkSpace.Write("Data = new byte[]{0};\r\n");
										exeWorkSpace.Write("\t\tif (");
										exeWorkSpace.EvaluateWrite(
											SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName + "ImageFile");
										exeWorkSpace.Write(" != string.Empty)\r\n");
										exeWorkSpace.Write("\t\t{\r\n");
										exeWorkSpace.Write("\t\t\tFileStream fs = new FileStream(");
										exeWorkSpace.EvaluateWrite(
											SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName + "ImageFile");
										exeWorkSpace.Write(",FileMode.OpenOrCreate,FileAccess.Read);\r\n");
										exeWorkSpace.Write("\t\t\tImage");
										exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
										exeWorkSpace.Write("Data = new byte[fs.Length];\r\n");
										exeWorkSpace.Write("\t\t\tfs.Read(Image");
										exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
										exeWorkSpace.Write("Data,0,(int) fs.Length);\r\n");
										exeWorkSpace.Write("\t\t\tfs.Close();\r\n");
										exeWorkSpace.Write("\t\t}\r\n");
									}
								 
								}

						 
							    exeWorkSpace.Write("\r\n");
								exeWorkSpace.Write("\r\n");
								#endregion

								exeWorkSpace.Write("\t\tDataSet ds = new DataSet();\r\n");
								exeWorkSpace.Write("\t\tBLReports bl = new BLReports();\r\n");
								exeWorkSpace.Write("\t\tds = bl.");
								exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
								exeWorkSpace.Write("(\r\n");
								for (int n = 0 ; 
									n < SysDic.Forms[i].Views[j].Commands[k].Parameters.Count ;
									n++ )
								{
                                    if (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].IsRelational)
                                    {
										if (n != 0) exeWorkSpace.Write(" , ");
										exeWorkSpace.Write(" cmb");
										exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
										exeWorkSpace.Write(".SelectedValue.ToString()\r\n");
									}
									else
									{
										switch (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].DataType)
										{
											case "String":
											case "Integer":
											case "Float":
											case "SmallInteger":
											case "BigInteger":
												if (n != 0) exeWorkSpace.Write(" , ");
												exeWorkSpace.Write(" txt");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".Text\r\n");
												break;
											case "bit":
												if (n != 0) exeWorkSpace.Write(" , ");
												exeWorkSpace.Write(" chk");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".Checked\r\n");
												break;
											case "DateTime":
												if (n != 0) exeWorkSpace.Write(" , ");
												exeWorkSpace.Write(" dt");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".Value.ToString()\r\n");
												break;
											case "Date":
												if (n != 0) exeWorkSpace.Write(" , ");
												exeWorkSpace.Write(" dt");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".Value.ToShortDateString()\r\n");
												break;
											case "Time":
												if (n != 0) exeWorkSpace.Write(" , ");
												exeWorkSpace.Write(" dt");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".Value.ToLongTimeString()\r\n");
												break;
											case "Image":
												if (n != 0) exeWorkSpace.Write(" , ");
												exeWorkSpace.Write(" Image");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write("Data\r\n");
												break;

										}
									}
								}
								exeWorkSpace.Write("\r\n\t\t\t\t\t\t\t\t);\r\n");
								exeWorkSpace.Write("\t\t\tReport report = new Report(\"");
								exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Name);
								exeWorkSpace.Write("\");\r\n");
								exeWorkSpace.Write("\t\t\treport.append(ds);\r\n");
								exeWorkSpace.Write("\t\t\tReportsManager rm = new ReportsManager();\r\n");
								exeWorkSpace.Write("\t\t\trm.addReport(report);\r\n");
								exeWorkSpace.Write("\t\t\trm.viewReports();\r\n");
								exeWorkSpace.Write("\t\t\r\n");


								
								exeWorkSpace.Write("\t\t \r\n");
								exeWorkSpace.Write("\t\t}\r\n");

							    exeWorkSpace.Write("\t}\r\n");

							    exeWorkSpace.Write("\tprivate bool Validate");
							    exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Name);
							    exeWorkSpace.Write("()\r\n");
							    exeWorkSpace.Write("\t{\r\n");

							    exeWorkSpace.Write("\r\n");
								for (int n = 0 ; 
									n < SysDic.Forms[i].Views[j].Commands[k].Parameters.Count ;
									n++ )
								{
                                    if (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].IsRelational)
                                    {
                                        switch (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].RelationType)
                                        {
                                            case "LookUp":
                                                exeWorkSpace.Write("\r\n");
                                                exeWorkSpace.Write("\t\t\tBL");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
                                                exeWorkSpace.Write(" bl");
                                                exeWorkSpace.EvaluateWrite(n);
                                                exeWorkSpace.Write(" = new BL");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
                                                exeWorkSpace.Write("();\r\n");
                                                exeWorkSpace.Write("\t\t\tif (!(bl");
                                                exeWorkSpace.EvaluateWrite(n);
                                                exeWorkSpace.Write(".ValidateBy");
                                                exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                exeWorkSpace.Write("(");
                                                exeWorkSpace.EvaluateWrite("cmb" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                exeWorkSpace.Write(".SelectedIndex)))\r\n");
                                                exeWorkSpace.Write("\t\t\t{\r\n");
                                                exeWorkSpace.Write("\t\t\t\t");
                                                exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                exeWorkSpace.Write(".SetError(");
                                                exeWorkSpace.EvaluateWrite("cmb" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                exeWorkSpace.Write(",\"Not a True Value\");\r\n");
                                                exeWorkSpace.Write("\t\t\t\treturn false;\r\n");
                                                exeWorkSpace.Write("\t\t\t}\r\n");
                                                exeWorkSpace.Write("\t\t\telse\r\n");
                                                exeWorkSpace.Write("\t\t\t{\r\n");
                                                exeWorkSpace.Write("\t\t\t\t");
                                                exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                exeWorkSpace.Write(".SetError(");
                                                exeWorkSpace.EvaluateWrite("cmb" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
                                                exeWorkSpace.Write(",\"\");\r\n");
                                                exeWorkSpace.Write("\t\t\t}\r\n");
                                                break;	
                                        }
                                    }
                                    else
                                    {
                                        switch (SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].DataType)
                                        {
                                            case "String":
                                            case "Integer":
                                            case "Float":
                                            case "SmallInteger":
                                            case "BigInteger":
												exeWorkSpace.Write("\r\n");
												exeWorkSpace.Write("\t\t\tBL");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
												exeWorkSpace.Write(" bl");
												exeWorkSpace.EvaluateWrite(n);
												exeWorkSpace.Write(" = new BL");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Fields[SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName].FieldBizEntity.Name);
												exeWorkSpace.Write("();\r\n");
												exeWorkSpace.Write("\t\t\tif (!(bl");
												exeWorkSpace.EvaluateWrite(n);
												exeWorkSpace.Write(".ValidateBy");
												exeWorkSpace.EvaluateWrite(SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write("(");
												exeWorkSpace.EvaluateWrite("txt" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".Text)))\r\n");
												exeWorkSpace.Write("\t\t\t{\r\n");
												exeWorkSpace.Write("\t\t\t\t");
												exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".SetError(");
												exeWorkSpace.EvaluateWrite("txt" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(",\"Not a True Value\");\r\n");
												exeWorkSpace.Write("\t\t\t\treturn false;\r\n");
												exeWorkSpace.Write("\t\t\t}\r\n");
												exeWorkSpace.Write("\t\t\telse\r\n");
												exeWorkSpace.Write("\t\t\t{\r\n");
												exeWorkSpace.Write("\t\t\t\t");
												exeWorkSpace.EvaluateWrite("err" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(".SetError(");
												exeWorkSpace.EvaluateWrite("txt" + SysDic.Forms[i].Views[j].Commands[k].Parameters[n].BizFieldName);
												exeWorkSpace.Write(",\"\");\r\n");
												exeWorkSpace.Write("\t\t\t}\r\n");
												break;	
                                        }
                                    }
								}
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\t\treturn true;\r\n");
							    exeWorkSpace.Write("\r\n");
							    exeWorkSpace.Write("\t\t}\r\n");
							}
							#endregion

						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\r\n");
						    exeWorkSpace.Write("\t\t\r\n");
						    exeWorkSpace.Write("\t\r\n");
						    exeWorkSpace.Write("\r\n");

					    exeWorkSpace.Write("\t}\r\n");
					    exeWorkSpace.Write("}\r\n");
					    exeWorkSpace.Close();
					break;
				}
			}
#if (!DEBUG)
		}
		catch(Exception ee)
		{
		ArrayList result =new ArrayList();
			result.Add("#$* Exception Occured *$#");
			result.Add(ee.Message);
			result.Add(ee.StackTrace);
			return result;
		}
#endif
			return exeWorkSpace.OutputCode;
		}
	}
}
