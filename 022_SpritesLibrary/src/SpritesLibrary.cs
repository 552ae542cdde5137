/*
 * Shows an entity table on a drawing surface as two WinForms controls: a name label and a
 * CheckedListBox of the entity's fields, both backed by a CLBTableSpriteData object. constructing
 * creates the controls and wires their events, initComponents places them on the surface, and Draw
 * moves them to follow the sprite's position. acceptChanges refills the list from the data, and
 * the ItemCheck handler writes check changes back to the data and notifies its observers. Mouse
 * events on the child controls are shifted into surface coordinates and passed to the surface's
 * own handlers. XML save and load use explicit End_ marker elements. A typed collection of
 * ArtifactRelationSprite objects is also defined.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using SpritesLibrary.DrawingSurfaceControl;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using FactoriesCommon;
using SpritesLibrary.FormulaEditor;


namespace SpritesLibrary
{
	/// <summary>
	/// The controls are NonSerialized, so after deserialization repair has to rebuild them with
	/// constructing and reload their contents with acceptChanges.
	/// </summary>
	[Serializable]
	public class CLBTableSprite : Sprite
	{
		//подспрайты
		public RectSprite mainsprite = null;
		//данные спрайта
		public CLBTableSpriteData tableData = null;
		//СЕРВИСНЫЕ ВИДИМЫЕ КОМПОНЕНТЫ СПРАЙТА
		[NonSerialized]
		public System.Windows.Forms.CheckedListBox fieldsCLB = null;//список отмеченных полей сущности
		[NonSerialized]
		public System.Windows.Forms.Label nameLabel = null;//название сущности
		//внутренние ссылки
		[NonSerialized]
		private ContainerSprite invokeDiagram = null;//ссылка на родительскую диаграмму
		/// <summary>
		/// Must be set through setMakupDataTable before the "..." item is checked, because
		/// makeupField adds its rows to this table.
		/// </summary>
		[NonSerialized]
		private DataTable makupDataTable = null;//временная таблица d

		/// <summary>
		/// The drawingSurface argument is not used here. initComponents and the event forwarding
		/// rely on area, which is assigned separately.
		/// </summary>
		public CLBTableSprite(DrawingSurfaceControl.DrawingSurface drawingSurface)
		{
			// tableData is still null at this point, so Name, acceptChanges and readXMLNode need
			// data set first.
			constructing();
		}
		// Установка данных спрайта
		public override void setData(SpriteData data)
		{
			// The type is matched exactly, so a subclass of CLBTableSpriteData or any other data
			// type is silently ignored and the sprite keeps its old data.
			if(data.GetType().Equals(typeof(CLBTableSpriteData)))//если данные соответствуют данному спрайту, то установить
			{
				tableData = (CLBTableSpriteData)data;
				acceptChanges();
			}
		}
		//получить данные
		public override SpriteData getData()
		{
			return tableData;
		}
		//Событие изменения состояние
		public delegate void ItemCheckedHandler(object sender, System.Windows.Forms.ItemCheckEventArgs e);
		public event ItemCheckedHandler ItemChecked = null;
		//переопределение поведения по умолчанию при изменении состояния
		public virtual void OnItemChecked(System.Windows.Forms.ItemCheckEventArgs e)
		{
			if(ItemChecked != null)
			{
				 // The list box is passed as the sender instead of this sprite, so subscribers
				 // receive the control whose item changed.
				 ItemChecked(this.fieldsCLB, e);
			}
		}
		
		//Headers

		public override string Name
		{
			get{return tableData.name;}
			set
			{
				tableData.name = value;
				// The null check lets Name be set before the label exists, for example from
				// acceptChanges. The lowercase name setter below has no such check.
				if(nameLabel != null)nameLabel.Text = value;
			}
		}
		public string name
		{
			get{return tableData.name;}
			set
			{
				tableData.name = value;
				nameLabel.Text = value;
			}
		}
		//конструирующий инициализатор.
		private void constructing()
		{
			connectable = true;
			operationalConnectable = true;
			// A single menu is shared by the list box and by RightMouseDown, which hands it to the
			// surface.
			menu = new ContextMenu();

			fieldsCLB = new System.Windows.Forms.CheckedListBox();
			fieldsCLB.BorderStyle = BorderStyle.FixedSingle;
			fieldsCLB.BackColor = Color.White;
			fieldsCLB.ForeColor = Color.DarkViolet;
			fieldsCLB.ContextMenu = menu;

			nameLabel = new System.Windows.Forms.Label();
			nameLabel.BackColor = Color.Pink;
			nameLabel.ForeColor = Color.DarkViolet;
			nameLabel.Height = 20;
			nameLabel.BorderStyle = BorderStyle.FixedSingle;

			// ItemCheck is the only event that writes to the data. Its handler detaches and
			// reattaches itself while it runs.
			fieldsCLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.fieldsCLB_ItemCheck);
			fieldsCLB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fieldsCLB_MouseDown);
			fieldsCLB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fieldsCLB_MouseUp);
			fieldsCLB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fieldsCLB_MouseMove);
			fieldsCLB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fieldsCLB_KeyDown);

			// The label uses the same handlers as the list, so pressing on the title drags or
			// selects the sprite just as pressing on the list does.
			nameLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fieldsCLB_MouseDown);
			nameLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fieldsCLB_MouseUp);
			nameLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fieldsCLB_MouseMove);
			nameLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fieldsCLB_KeyDown);
		}
		//инициализация визуальных компонентов спрайта
		public override void initComponents()
		{	
			//главный спрайт				
			fieldsCLB.Location = new Point(position.X + 2, position.Y + 20);
			// This is only the initial height. MouseUp later sets it to position.Height minus 22.
			fieldsCLB.Height = 78;
			// The label sits 2px inside the sprite's corner, and the list starts 20px down,
			// directly under the 20px-high label.
			nameLabel.Location = new Point(position.X + 2, position.Y + 2);
			//добавление на холст по месту
			area.Controls.Add(fieldsCLB);
			area.Controls.Add(nameLabel);
			// Bringing both controls to the front keeps them above other controls already on the
			// surface.
			fieldsCLB.BringToFront();
			nameLabel.BringToFront();
		}
		//рисование спрайта
		public override void Draw(Graphics graphics)
		{
			// Nothing is painted with graphics. The controls are only repositioned and given a
			// width 4px narrower than the sprite (e.g. 155 gives 151), leaving 2px on each side.
			fieldsCLB.Location = new Point(position.X + 2, position.Y + 20);
			fieldsCLB.Width = position.Width - 4;
			nameLabel.Location = new Point(position.X + 2, position.Y + 2);
			nameLabel.Width = position.Width - 4;
		}
		//масштабирование
		public override void Scale(int deltaX, int deltaY, HitPoint shp)
		{
			// Left and top handles keep the opposite edge fixed. The far edge is stored first,
			// then the size is recomputed from the moved origin. Example: X=100, Width=50,
			// deltaX=-10 gives far edge 150, X=90, Width=60.
			int tempSpriteWidth,tempSpriteHeight;
			switch(shp)
			{
				case HitPoint.BorderTL:
					tempSpriteWidth = this.position.X + this.position.Width;
					// Growing is always allowed. Shrinking is allowed only while the size is at
					// least 30 before the step, so one step can take it below 30. Example: width
					// 32 with left deltaX +5 gives 27, and further shrinking is then blocked.
					if((position.Width) >= 30 || deltaX < 0)
					{
						position.X = position.X + deltaX;
						position.Width = tempSpriteWidth - position.X;
					}

					tempSpriteHeight = this.position.Y + this.position.Height;
					if((position.Height) >= 30 || deltaY < 0)
					{
						position.Y = position.Y + deltaY;					
						position.Height = tempSpriteHeight - position.Y;
					}
					break;
				case HitPoint.BorderTM:
					tempSpriteHeight = this.position.Y + this.position.Height;
					if((position.Height) >= 30 || deltaY < 0)
					{
						position.Y = position.Y + deltaY;					
						position.Height = tempSpriteHeight - position.Y;
					}
					break;
				case HitPoint.BorderTR:
					// Right and bottom handles only add the delta to the size, so the origin stays
					// put.
					if((position.Width) >= 30 || deltaX > 0)
					{
						position.Width = position.Width + deltaX;
					}
					tempSpriteHeight = this.position.Y + this.position.Height;
					if((position.Height) >= 30 || deltaY < 0)
					{
						position.Y = position.Y + deltaY;					
						position.Height = tempSpriteHeight - position.Y;
					}
					break;
				case HitPoint.BorderML:
					tempSpriteWidth = this.position.X + this.position.Width;
					if((position.Width) >= 30 || deltaX < 0)
					{
						position.X = position.X + deltaX;
						position.Width = tempSpriteWidth - position.X;
					}
					break;					
				case HitPoint.BorderMR:
					if((position.Width) >= 30 || deltaX > 0)
					{
						position.Width = position.Width + deltaX;
					}
					break;
				case HitPoint.BorderBL:
					tempSpriteWidth = this.position.X + this.position.Width;
					if((position.Width) >= 30 || deltaX < 0)
					{
						position.X = position.X + deltaX;
						position.Width = tempSpriteWidth - position.X;
					}
					if((position.Height) >= 30 || deltaY > 0)
					{
						position.Height = position.Height + deltaY;
					}
					break;
				case HitPoint.BorderBM:
					if((position.Height) >= 30 || deltaY > 0)
					{
						position.Height = position.Height + deltaY;
					}
					break;
				case HitPoint.BorderBR:
					if((position.Width) >= 30 || deltaX > 0)
					{
						position.Width = position.Width + deltaX;
					}
					if((position.Height) >= 30 || deltaY > 0)
					{
						position.Height = position.Height + deltaY;
					}
					break;
			}
		}
		//получить ссылку на элемент из коллекции по координатам
		public int getFieldIndex(System.Drawing.Point point)
		{
			// GetItemRectangle returns list-box client coordinates, so each rectangle is shifted
			// by the list's location to compare with a surface point. The result is -1 when no
			// item contains the point.
			int returnValue = -1;
			for(int i=0;i<fieldsCLB.Items.Count;i++)
			{
				Rectangle rect;
				rect = fieldsCLB.GetItemRectangle(i);
				rect.X += fieldsCLB.Location.X;
				rect.Y += fieldsCLB.Location.Y;
				if(rect.Contains(point))
				{
					returnValue = i;				
					break;
				}
			}
			return returnValue;
		}
		public System.Drawing.Point getFieldPosition(int index,PointSprite.Connection connection)
		{
			// The anchor is at the vertical middle of the item's row. ECON uses the left edge,
			// while WCON and every other connection use the right edge. Example: item rect
			// (0,16,140,16) with the list at (102,120) gives (102,144) for ECON.
			if(index>=0 && index<fieldsCLB.Items.Count)
			{
				Rectangle rect;
				rect = fieldsCLB.GetItemRectangle(index);
				rect.X += fieldsCLB.Location.X;
				rect.Y += fieldsCLB.Location.Y;
				if(connection == PointSprite.Connection.ECON)
					return new Point(rect.Left,rect.Top+rect.Height/2);
				else if(connection == PointSprite.Connection.WCON)
					return new Point(rect.Left+rect.Width,rect.Top+rect.Height/2);
				else return new Point(rect.Left+rect.Width,rect.Top+rect.Height/2);
			}
			else return new Point(position.X,position.Y);
		}
		//Обработка заголовков строк
		//получить индекс заголовка строки таблицы
		public int getRowHeaderIndex(System.Drawing.Point point)
		{
			// Performs the same hit test as getFieldIndex and returns -1 when no item is hit.
			int returnValue = -1;
			for(int i=0;i<fieldsCLB.Items.Count;i++)
			{
				Rectangle rect;
				rect = fieldsCLB.GetItemRectangle(i);
				rect.X += fieldsCLB.Location.X;
				rect.Y += fieldsCLB.Location.Y;
				if(rect.Contains(point))
				{
					returnValue = i;
					break;
				}
			}
			return returnValue;
		}
		//reaction to graber context menu
		public override void RightMouseDown(System.Drawing.Point point)
		{
			// Giving the surface this menu makes the surface show the sprite's own menu.
			area.ContextMenu = this.menu;
		}
		//Асинхронные методы
		private void fieldsCLB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Translates to surface coordinates. Example: e.X=5 with the list at X=102 becomes
			// 107.
			MouseEventArgs newArg = new MouseEventArgs(e.Button,e.Clicks,fieldsCLB.Location.X+e.X,fieldsCLB.Location.Y+e.Y,e.Delta);
			
			// Right presses are not forwarded. The list box shows its own ContextMenu instead.
			if(e.Button == MouseButtons.Right)
				return;
			// A press that lies above the sprite's top and right of its left edge is dropped.
			if((newArg.Y < position.Y) && (newArg.X > position.X))
				return;
			// Forwarding lets the surface select or start dragging the sprite when the press lands
			// inside a child control.
			area.DrawingSurface_MouseDown(sender,newArg);			
		}
		private void fieldsCLB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseEventArgs newArg = new MouseEventArgs(e.Button,e.Clicks,fieldsCLB.Location.X+e.X,fieldsCLB.Location.Y+e.Y,e.Delta);
			area.DrawingSurface_MouseUp(sender,newArg);						
		}
		private void fieldsCLB_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MouseEventArgs newArg = new MouseEventArgs(e.Button,e.Clicks,fieldsCLB.Location.X+e.X,fieldsCLB.Location.Y+e.Y,e.Delta);
			area.DrawingSurface_MouseMove(sender,newArg);			
		}
		//реакция на отжатие кнопки мыши
		public override void MouseUp(System.Drawing.Point point)
		{
			// After a resize, the list fills the sprite below the 20px label and 2px inset.
			// Example: height 127 gives a list height of 105.
			fieldsCLB.Height = position.Height-22;
			base.MouseUp(point);
		}
		//реакция на нажатия кнопок
		private void fieldsCLB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				//нажатие клавиши delete - УДАЛЕНИЕ
				case Keys.Delete:
					break;
				//нажатие клавиши Esc
				case Keys.Escape:
					break;
				//нажатие клавиши enter
				case Keys.Enter:
					break;
			}
		}
		//удаление
		public override void Delete()
		{
			// The controls are removed only when the sprite has a surface, and the surface is then
			// redrawn without them.
			base.Delete();
			if(area != null)
			{
				area.Controls.Remove(fieldsCLB);
				area.Controls.Remove(nameLabel);
				area.Refresh();
			}
		}
		//восстановить спрайт
		public override void repair()
		{
			base.repair();
			// This recreates the controls and subscribes the event handlers again, then refills
			// them from tableData.
			constructing();
			this.acceptChanges();
		}
		//обновление данных спрайта
		public override void update(SpriteData spriteData)
		{
			if(spriteData.GetType().Equals(typeof(CLBTableSpriteData)))
			{
				CLBTableSpriteData cLBTableSpriteData = (CLBTableSpriteData)spriteData;
				tableData=cLBTableSpriteData;
				this.acceptChanges();
			}
		}
		//применить изменения
		public override void acceptChanges()
		{
			//заголовок
			Name = this.tableData.name;
			fieldsCLB.Items.Clear();
			// The list is rebuilt from fields, and checks are restored by exact text match. Every
			// checked field must also be in fields, since FindStringExact returns -1 for a missing
			// text and SetItemChecked rejects that index.
			fieldsCLB.Items.AddRange(tableData.fields.ToArray());
			int index;
			foreach(object field in tableData.checkedFields)
			{
				index = fieldsCLB.FindStringExact(field.ToString());
				// Set before each SetItemChecked because the ItemCheck handler clears the flag on
				// every call. Without it, restoring a check would add the field to checkedFields a
				// second time.
				preventHandling = true;
				fieldsCLB.SetItemChecked(index,true);
			}
		}
		//получить родительскую ссылку
		public void setInvokeDiagram(ContainerSprite diagram)
		{
			this.invokeDiagram = diagram;
		}
		/// <summary>
		/// установка временной таблицы
		/// </summary>
		public void setMakupDataTable(DataTable table)
		{
			this.makupDataTable = table;
		}
		//обработка события отмечанию и снятию отметки
		private bool preventHandling = false;
		private void fieldsCLB_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// The handler unsubscribes while it works, so changing e.NewValue or checks made from
			// here do not re-enter it. It resubscribes at the end.
			fieldsCLB.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.fieldsCLB_ItemCheck);
			if(!this.preventHandling)
			{
				if(e.NewValue == CheckState.Checked)
				{	
					string Text = fieldsCLB.Items[e.Index].ToString();
					// "..." is a pseudo-field. Checking it is cancelled and opens the formula
					// editor instead of recording a field.
					if(Text.Equals("..."))
					{
						e.NewValue = CheckState.Unchecked;
						makeupField();
					}
					else
					{
						// No duplicate check is made. A field becomes a duplicate here if the flag
						// was not set while it was already recorded.
						tableData.checkedFields.Add(Text);
						//уведомим спрайты, ассоциированные
						//с данным объектом, для сохранения изменений
						tableData.NotifyAll();
						//ТОЛЬКО ТОПЕРЬ УСТАНАВЛИВАЕМ ПО УМОЛЧАНИЮ
						fieldsCLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.fieldsCLB_ItemCheck);
						OnItemChecked(e);
						fieldsCLB.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.fieldsCLB_ItemCheck);
					}
				}
				// This is not an else branch. After the "..." case sets NewValue to Unchecked,
				// this block also runs and removes "..." from checkedFields and notifies.
				if(e.NewValue == CheckState.Unchecked)
				{
					string Text = fieldsCLB.Items[e.Index].ToString();
					tableData.checkedFields.Remove(Text);
					//уведомим спрайты, ассоциированные
					//с данным объектом, для сохранения изменений
					tableData.NotifyAll();
				}
			}
			// The flag is cleared on every call, so it suppresses exactly one ItemCheck.
			this.preventHandling = false;
			fieldsCLB.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.fieldsCLB_ItemCheck);
			return;
		}
		private void makeupField()
		{

			System.Windows.Forms.TreeNode ents = new System.Windows.Forms.TreeNode("Ents");
			System.Windows.Forms.TreeNode rets = new System.Windows.Forms.TreeNode("Rets");
			System.Windows.Forms.TreeNode vars = new System.Windows.Forms.TreeNode("Vars");
			System.Windows.Forms.TreeNode pars = new System.Windows.Forms.TreeNode("Params");
			System.Collections.ArrayList overruns = new System.Collections.ArrayList();
			System.Collections.ArrayList notExistaliases = new System.Collections.ArrayList();

			// A temporary OperationSprite on the parent diagram's surface fills the entity,
			// return, variable and parameter trees. invokeDiagram must therefore be set
			// beforehand.
			OperationSprite invoker = new OperationSprite();
			invoker.area = this.invokeDiagram.area;
			invoker.prepareNodes(ref ents,ref  rets,ref vars,ref  pars,overruns,notExistaliases);
			ArrayList forRemove = new ArrayList();
			foreach(TreeNode node in ents.Nodes)
			{
				// Entity nodes for other tables are collected first. They are detached only after
				// the editor has been constructed and before it is shown.
				if(!node.Text.Equals(tableData.name))forRemove.Add(node);
			}
			
			FormulaEditor.FormulaEditorFrm editor = new FormulaEditorFrm(vars,ents,rets,pars,
				overruns,notExistaliases,"WorkFlow","object");
			foreach(TreeNode node in forRemove)
			{
				node.Remove();
			}
			object[] rec;
			if(editor.ShowDialog().Equals(DialogResult.OK))
			{
				rec = new object[3];rec[0] = editor.FormulaTextBox.Text;rec[1] = this.Name;
				// The row holds the formula text, this entity's name and a generated alias from
				// the current row count. Example: 3 existing rows gives "Alias3". The table needs
				// three matching columns.
				rec[2] = "Alias"+makupDataTable.Rows.Count.ToString();
				makupDataTable.Rows.Add(rec);
			}
			return;
		}
		/// <summary>
		///  Получить представление спрайта для сериализации
		/// </summary>
		public override XmlElement getXMLNode(XmlDocument doc)
		{
			// The sprite element gets a fields block, a checkedFields block, and then sibling
			// End_fields, End_checkedFields and End_CLBTableSprite markers. readXMLNode stops at
			// these markers.
			XmlElement spriteNode = base.getXMLNode(doc);

			XmlElement fieldsNode = doc.CreateElement("fields");
			foreach(object field in this.tableData.fields)
			{
				XmlElement content = doc.CreateElement("field");
				content.SetAttribute("value",field.ToString());
				fieldsNode.AppendChild(content);
			}
			spriteNode.AppendChild(fieldsNode);
			spriteNode.AppendChild(doc.CreateElement("End_fields"));
			
			XmlElement checkedFieldsNode = doc.CreateElement("checkedFields");
			foreach(object field in this.tableData.checkedFields)
			{
				XmlElement content = doc.CreateElement("field");
				content.SetAttribute("value",field.ToString());
				checkedFieldsNode.AppendChild(content);
			}
			spriteNode.AppendChild(checkedFieldsNode);
			spriteNode.AppendChild(doc.CreateElement("End_checkedFields"));
			spriteNode.AppendChild(doc.CreateElement("End_CLBTableSprite"));
			return spriteNode;
		}
		///<summary>
		/// прочитать спрайт
		///</summary>
		///<param name = "reader"> XMLTextReader - читатель XML</param>
		public override void readXMLNode(XmlTextReader reader)
		{
			// Reads until End_CLBTableSprite. Values are appended to the existing lists, so
			// tableData must already exist, and reading into filled data duplicates entries. The
			// list box is not refreshed here.
			base.readXMLNode(reader);
			reader.Read();
			while(!reader.Name.Equals("End_CLBTableSprite"))
			{
				switch(reader.Name)
				{
					case "fields":reader.Read();
						while(!reader.Name.Equals("End_fields"))
						{
							if(reader.Name.Equals("field"))
							{
								this.tableData.fields.Add(reader.GetAttribute("value"));
							}
							reader.Read();
						}
						break;
					case "checkedFields":reader.Read();
						while(!reader.Name.Equals("End_checkedFields"))
						{
							if(reader.Name.Equals("field"))
							{
								this.tableData.checkedFields.Add(reader.GetAttribute("value"));
							}
							reader.Read();
						}
						break;
				}
				reader.Read();
			}
		}
		/// <summary>
		/// метод, причинно-зависимо удаляющий поле
		/// </summary>
		/// <param name="entityName"></param>
		/// <param name="deletedField"></param>
		public void deleteField(string entityName, string deletedField)
		{
			if(this.Name.Equals(entityName))
			{
				// The index is captured before removal so that join end points pointing at later
				// fields can be shifted down by one.
				int tableFieldIndex = -1;
				if(this.tableData.fields.Contains(deletedField))
				{
					tableFieldIndex = this.tableData.fields.IndexOf(deletedField);
					this.tableData.fields.Remove(deletedField);
					adjustRelationsAfterDeletingField(tableFieldIndex);
				}
				if(this.tableData.checkedFields.Contains(deletedField))
				{
					this.tableData.checkedFields.Remove(deletedField);
				}
				acceptChanges();
			}
		}
		/// <summary>
		/// приведение связей в соответствие после удаления внутреннего поля
		/// </summary>
		/// <param name="fieldIndex"></param>
		private void adjustRelationsAfterDeletingField(int fieldIndex)
		{
			// For each join end on this sprite's data that uses a field-level connection (WFCON or
			// EFCON), later indices move down by one and ends on the deleted field are marked for
			// removal. Example: deleting index 2 turns 3 into 2, removes joins on 2, and leaves 0
			// and 1 untouched.
			SpriteCollection removeSpriteList = new SpriteCollection();
			if(fieldIndex != -1)
			{
				SpriteCollection joinSpriteCollection = getRelatedJoinSprites();
				foreach(JoinSprite tmpJoinSprite in joinSpriteCollection)
				{
					if(tmpJoinSprite.ps2.conSprite.getData().Equals(this.getData()))
					{
						if(tmpJoinSprite.ps2.connection.Equals(PointSprite.Connection.WFCON) || tmpJoinSprite.ps2.connection.Equals(PointSprite.Connection.EFCON))
						{
							if(tmpJoinSprite.ps2.confieldindex > fieldIndex)
							{
								tmpJoinSprite.ps2.confieldindex--;
							}
							else
							{
								if(tmpJoinSprite.ps2.confieldindex == fieldIndex)
								{
									removeSpriteList.Add(tmpJoinSprite);
								}
							}
						}
					}
					if(tmpJoinSprite.ps3.conSprite.getData().Equals(this.getData()))
					{
						if(tmpJoinSprite.ps3.connection.Equals(PointSprite.Connection.WFCON) || tmpJoinSprite.ps3.connection.Equals(PointSprite.Connection.EFCON))
						{
							if(tmpJoinSprite.ps3.confieldindex > fieldIndex)
							{
								tmpJoinSprite.ps3.confieldindex--;
							}
							else
							{
								if(tmpJoinSprite.ps3.confieldindex == fieldIndex)
								{
									removeSpriteList.Add(tmpJoinSprite);							
								}
							}
						}
					}
				}
				//после проверки всех соединений, удаляем их из коллекции
				foreach(JoinSprite tmpJoinSprite in removeSpriteList)
				{
					// Removal runs after the scan so the diagram's list is not changed while it is
					// searched. The diagram slot may hold a RectGraberBorderDecoratorSprite, which
					// is removed together with the join.
					int ind = this.area.diagram.indexOf(tmpJoinSprite);
					Sprite tmpSprite = this.area.diagram.sprites[ind];
					if(tmpSprite.GetType().Equals(typeof(RectGraberBorderDecoratorSprite)))
					{
						tmpSprite.deleted = true;
						this.area.diagram.sprites.Remove(tmpSprite);
						tmpJoinSprite.deleted = true;
						this.area.diagram.sprites.Remove(tmpJoinSprite);
					}
					else
					{
						tmpJoinSprite.deleted = true;
						this.area.diagram.sprites.Remove(tmpJoinSprite);
					}
				}
			}
		}/// <summary>
		/// /получить связанные соединения
		/// </summary>
		private SpriteCollection getRelatedJoinSprites()
		{
			SpriteCollection result = new SpriteCollection();
			foreach(Sprite tmpSprite in this.area.diagram.sprites)
			{
				//если данный спрайт - соединение, то, проверим его и
				//если одно из подсоединенных к нему имеет ссылку на данный спрайт, то включим его в результат
				if(tmpSprite.getGarbedSprite().GetType().Equals(typeof(JoinSprite)))
				{
					JoinSprite joinSprite = (JoinSprite)tmpSprite.getGarbedSprite();
					if(joinSprite.ps2.conSprite.getData().Equals(getData()))
					{
						result.Add(joinSprite);
					}
					else if(joinSprite.ps3.conSprite.getData().Equals(getData()))
					{
						result.Add(joinSprite);
					}
				}
			}
			return result;
		}
	}
	/// <summary>
	/// коллекция связей объекта математической модели со спрайтами связей
	/// </summary>
	[Serializable]
	public class ArtifactRelationSpriteCollection : CollectionBase
	{
		//конструктор
		public ArtifactRelationSpriteCollection()
		{
		}
		// Переопределим индексатор
		public ArtifactRelationSprite this[int index]
		{
			get {return ((ArtifactRelationSprite)List[index]);}
			set {List[index] = value; return;}
		}
		//добавить отношение к ссылке спрайта связи
		public int Add(ArtifactRelationSprite artifactRelationSprite)
		{
			return List.Add(artifactRelationSprite);
		}
		/// <summary>
		/// Returns -1 for an item already present. Add, by contrast, accepts duplicates.
		/// </summary>
		public int AddIfNotExists(ArtifactRelationSprite artifactRelationSprite)
		{
			if(!List.Contains(artifactRelationSprite))
			{
				return List.Add(artifactRelationSprite);
			}
			else return -1;
		}
		//удалить отношение по индексу
		public bool Remove(int index)
		{
			// Проверка корректности индекса
			if ((index > Count - 1) || (index < 0))
			{
				// Если он некорректный, то выход
				return false;
			}
			else 
			{
				// Удаление отношения
				List.RemoveAt(index);
				// Успешное завершение
				return true;
			}
		}
		/// <summary>
		/// Removing an item that is not in the collection does nothing.
		/// </summary>
		public void Remove(ArtifactRelationSprite artifactRelationSprite)
		{
			if(List.Contains(artifactRelationSprite))
			{
				List.Remove(artifactRelationSprite);
			}
		}
		//объед с другой коллекцией
		public void addMembersOf(ArtifactRelationSpriteCollection sourceCollection)
		{
			// Uses Add, so members already present in this collection are added again.
			foreach(ArtifactRelationSprite tmpartrelsprite in sourceCollection)
			{
				this.Add(tmpartrelsprite);
			}
		}
	}
}
