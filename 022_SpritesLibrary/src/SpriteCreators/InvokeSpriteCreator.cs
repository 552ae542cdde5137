/*
 * Creates InvokeSprites for a drawing surface with a port type fixed per creator instance, then
 * initializes each one and places it with SetLocation(0, 0, 73, 35).
 */
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary.SpriteCreators
{
	public class InvokeSpriteCreator : SpriteCreator
	{
		/// <summary>
		/// Used when the parameterless constructor is called.
		/// </summary>
		private InvokeSprite.PortType defaultPortType = InvokeSprite.PortType.Retrieve;

		public InvokeSpriteCreator()
		{
		}

		public InvokeSpriteCreator(InvokeSprite.PortType defPortType)
		{
			defaultPortType = defPortType;
		}

		public override Sprite CreateSprite(DrawingSurface drawingSurface)
		{
			InvokeSprite invokeSprite = new InvokeSprite(drawingSurface);
			// The port type is assigned before initComponents, so it is already in place during
			// initialization.
			invokeSprite.portType = defaultPortType;
			invokeSprite.area = drawingSurface;
			invokeSprite.initComponents();
			invokeSprite.SetLocation(0, 0, 73, 35);
			return invokeSprite;
		}
	}
}
