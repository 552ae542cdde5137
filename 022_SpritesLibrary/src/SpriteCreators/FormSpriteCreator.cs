using System;
using System.Windows.Forms;
using SpritesLibrary.DrawingSurfaceControl;


namespace SpritesLibrary.SpriteCreators
{
    /// <summary>
    /// Creates FormSprite instances placed at (0,0) with a 100 by 100 size, and registers each one
    /// in the diagram tree.
    /// </summary>
    public class FormSpriteCreator : SpriteCreator
    {
        /// <summary>
        /// When the parameterless constructor is used, this holds the enum's default (zero) value.
        /// </summary>
        private FormSprite.FormType defaultFormType;
        public FormSpriteCreator()
        {
        }

        /// <summary>
        /// The default form is set to be of type FormSprite.FormType.MainView.
        /// This constructor is used to set the default form type that will be created.
        /// </summary>
        public FormSpriteCreator(FormSprite.FormType defFormType)
        {
            defaultFormType = defFormType;
        }

        public override Sprite CreateSprite(DrawingSurface drawingSurface)
        {
            return CreateSprite(drawingSurface, new FormSpriteData());
        }

        public override Sprite CreateSprite(DrawingSurface drawingSurface, SpriteData data)
        {
            FormSprite Fs = new FormSprite(drawingSurface, data);
            // The type is set before initComponents, which may depend on it.
            Fs.Type = defaultFormType;
            Fs.area = drawingSurface;
            Fs.initComponents();
            Fs.SetLocation(0, 0, 100, 100);
            Fs.spriteNode.Text = Fs.Name;
            Fs.spriteNode.ImageIndex = 3;
            Fs.spriteNode.SelectedImageIndex = 3;
            // drawingSurface must already have a diagram with a tree, otherwise this call throws.
            Fs.area.diagram.tree.addNewCore(Fs);
            return Fs;
        }
    }
}
