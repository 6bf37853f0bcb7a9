/*
 * Base for 2D drawable objects holding a pen, a line type string and a line style number; its draw
 * and transform methods are empty, so calls do nothing unless a subclass overrides them.
 */
using System;
using System.Drawing;


namespace RaldeRio.Cad2d
{
	public abstract class c2dObject
	{
		/// <summary>
		/// Not assigned here, so it keeps the enum default unless a subclass sets it.
		/// </summary>
		protected c2dObjectType mType;
		public c2dObjectType Type { get  { return mType; } } 

		/// <summary>
		/// A width of zero makes GDI+ draw one-pixel lines whatever the transform.
		/// </summary>
		protected Pen mPen = new Pen( Color.White, 0.0f );
		public Pen Pen
		{
			get { return mPen; } 
			set { mPen = value; }
		}
		protected string mTypLinii = "";
		public string TypLinii
		{
			get { return mTypLinii; } 
			set { mTypLinii = value; }
		}
		protected int mNumerStyluLinii = 1;
		public int NumerStyluLinii
		{
			get { return mNumerStyluLinii; } 
			set { mNumerStyluLinii = value; }
		}
		
		public c2dObject()
		{
			
		}

		public virtual void Draw(Graphics g)
		{ }

		public virtual void Move(float dx, float dy)
		{ }

		public virtual void Rotate(float angle, PointF basePt)
		{ }

		public virtual void Scale(float s)
		{ }

		public virtual void MirrorOY()
		{ }

	}


}
