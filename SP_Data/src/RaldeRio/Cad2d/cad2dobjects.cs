/*
 * Defines two drawable CAD entities built on c2dObject: a text item that carries its string, font,
 * brush, base point, rotation and multi-line layout settings, and a filled polygon whose vertices
 * live in an ArrayList. Every constructor stamps mType so callers can tell the two apart through
 * the base type. Each override runs the base version first and then adjusts its own geometry:
 * mirroring negates X values, and the polygon's rotation and drawing both pass its points through
 * a GraphicsPath.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

namespace RaldeRio.Cad2d
{
	//----------------------c2dText
	public class c2dText : c2dObject
	{
		protected String mText;
		protected Font mFont; //font czcionki
		protected float mWysCzcionki;
		protected String mNazwaStylu;
		protected int mNumerCzcionki;
		protected float mSzerCzcionki;
		protected Brush mBrush;
		protected PointF mBasePoint;
		protected c2dTextAlignment mTextAlignment;
		protected float mRotation;
		protected int mLiczbaWierszy;
		protected bool mKursywa;
		protected float mOdstepWierszy;

		public String Text { get{return(mText);} set{mText=value;} }
		public Font Font { get{return(mFont);} set{mFont=value;} }
		public float WysCzcionki { get{return(mWysCzcionki);} set{mWysCzcionki=value;} }
		public String NazwaStylu { get{return(mNazwaStylu);} set{mNazwaStylu=value;} }
		public int NumerCzcionki { get{return(mNumerCzcionki);} set{mNumerCzcionki=value;} }
		public float SzerCzcionki { get{return(mSzerCzcionki);} set{mSzerCzcionki=value;} }
		public Brush Brush { get{return(mBrush);} set{mBrush=value;} }
		public PointF BasePoint { get{return(mBasePoint);} set{mBasePoint=value;} }
		public c2dTextAlignment TextAlignment { get{return(mTextAlignment);} set{mTextAlignment=value;} }
		public float Rotation { get{return(mRotation);} set{mRotation=value;} }
		public int LiczbaWierszy { get{return(mLiczbaWierszy);} set{mLiczbaWierszy=value;} }
		public bool Kursywa { get{return(mKursywa);} set{mKursywa=value;} }
		public float OdstepWierszy { get{return(mOdstepWierszy);} set{mOdstepWierszy=value;} }

		/// <summary>
		/// Each instance allocates ten null slots here; nothing in this class ties this length to
		/// LiczbaWierszy or fills the array.
		/// </summary>
		public String[] arrTexte = new String[10]; //tablica wierszy

		/// <summary>
		/// Defaults are Arial 12 with a black brush, font number 8, width 1, one line and spacing
		/// 2; WysCzcionki stays 0 and NazwaStylu stays null.
		/// </summary>
		public c2dText()
		{
			mType=c2dObjectType.c2dText;
			mText="";
			mFont = new Font("Arial",12);
			mBrush = new SolidBrush(Color.Black);
			mBasePoint = new PointF(0,0);
			mRotation=0;
			mNumerCzcionki=8;
			mSzerCzcionki=1;
			mLiczbaWierszy=1;
			mKursywa=false;
			mOdstepWierszy=2;
			mTextAlignment=c2dTextAlignment.CenterCenter;
		}
		/// <summary>
		/// The caller's Font and Brush references are stored as given, so disposing them elsewhere
		/// affects this text; number, width and height stay 0.
		/// </summary>
		public c2dText(String text, Font font, Brush brush, PointF basePt, float rotation)
		{
			mType=c2dObjectType.c2dText;
			mText=text;
			mFont=font;
			mBrush=brush;
			mBasePoint=basePt;
			mRotation=rotation;
			mLiczbaWierszy=1;
			mKursywa=false;
			mOdstepWierszy=2;
			mTextAlignment=c2dTextAlignment.CenterCenter;
		}
		/// <summary>
		/// Font and brush here are fixed Arial 12 and black, while the style name and height come
		/// from the caller; NumerCzcionki and SzerCzcionki stay 0.
		/// </summary>
		public c2dText(String text, String nazwaStylu, float wysCzcionki, PointF basePt, float rotation)
		{
			mType=c2dObjectType.c2dText;
			mFont = new Font("Arial",12);
			mBrush = new SolidBrush(Color.Black);
			mText=text;
			mNazwaStylu=nazwaStylu;
			mWysCzcionki=wysCzcionki;
			mBasePoint=basePt;
			mRotation=rotation;
			mLiczbaWierszy=1;
			mKursywa=false;
			mOdstepWierszy=2;
			mTextAlignment=c2dTextAlignment.CenterCenter;
		}
		/// <summary>
		/// This form sets a numbered font with height and width but leaves NazwaStylu null.
		/// </summary>
		public c2dText(String text, int numCzcionki, float wysCzcionki, float szerCzcionki, PointF basePt, float rotation)
		{
			mType=c2dObjectType.c2dText;
			mFont = new Font("Arial",12);
			mBrush = new SolidBrush(Color.Black);
			mText=text; 
			mWysCzcionki=wysCzcionki;
			mBasePoint=basePt;
			mRotation=rotation;
			mNumerCzcionki=numCzcionki;
			mSzerCzcionki=szerCzcionki;
			mLiczbaWierszy=1;
			mKursywa=false;
			mOdstepWierszy=2;
			mTextAlignment=c2dTextAlignment.CenterCenter;
		}
		public override void MirrorOY()
		{
			base.MirrorOY();
			// Only X is negated, so a base point of (5,2) becomes (-5,2).
			mBasePoint.X=-mBasePoint.X;
			// Reflects the angle about the vertical, e.g. 30 becomes 150 and -90 becomes 270.
			mRotation=180-mRotation;
		}
	}
	//----------------------------c2dSolid
	public class c2dSolid : c2dObject
	{
		/// <summary>
		/// The colour name and the Color value are stored independently; constructors given only
		/// one of them set the other to White.
		/// </summary>
		protected String mNazwaKoloruWypelnienia;
		protected Color mKolorWypelnienia; 
		
		public String NazwaKoloruWypelnienia{get{return(mNazwaKoloruWypelnienia);}set{mNazwaKoloruWypelnienia=value;}}
		public Color KoloruWypelnienia{get{return(mKolorWypelnienia);}set{mKolorWypelnienia=value;}}

		/// <summary>
		/// Holds boxed PointF values; Rotate, Draw and MirrorOY cast every element to PointF, so
		/// any other type in the list throws.
		/// </summary>
		public ArrayList arlPoints = new ArrayList();

		public c2dSolid()
		{
			mType=c2dObjectType.c2dSolid;
			mNazwaKoloruWypelnienia="White";
			mKolorWypelnienia=Color.White;
		}
		public c2dSolid(ArrayList points, Color kolorWypelnienia, String nazwaKoloruWypelnienia)
		{
			mType=c2dObjectType.c2dSolid;
			// The caller's list is kept by reference, not copied, so both sides see later changes.
			arlPoints=points;
			mNazwaKoloruWypelnienia=nazwaKoloruWypelnienia;
			mKolorWypelnienia=kolorWypelnienia;
		}
		public c2dSolid(ArrayList points, Color kolorWypelnienia)
		{
			mType=c2dObjectType.c2dSolid;
			arlPoints=points;
			mNazwaKoloruWypelnienia="White";
			mKolorWypelnienia=kolorWypelnienia;
		}
		public c2dSolid(ArrayList points, String nazwaKoloruWypelnienia)
		{
			mType=c2dObjectType.c2dSolid;
			arlPoints=points;
			mNazwaKoloruWypelnienia=nazwaKoloruWypelnienia;
			mKolorWypelnienia=Color.White;
		}
		public c2dSolid(PointF[] points)
		{
			mType=c2dObjectType.c2dSolid;
			for(int n=0; n<points.Length; n++)
			{
				arlPoints.Add(points[n]);
			}
			mNazwaKoloruWypelnienia="White";
			mKolorWypelnienia=Color.White;
		}
		public c2dSolid(PointF[] points, Color kolorWypelnienia)
		{
			mType=c2dObjectType.c2dSolid;
			for(int n=0; n<points.Length; n++)
			{
				arlPoints.Add(points[n]);
			}
			mNazwaKoloruWypelnienia="White";
			mKolorWypelnienia=kolorWypelnienia;
		}
		public c2dSolid(PointF[] points, String nazwaKoloruWypelnienia)
		{
			mType=c2dObjectType.c2dSolid;
			for(int n=0; n<points.Length; n++)
			{
				arlPoints.Add(points[n]);
			}
			mNazwaKoloruWypelnienia=nazwaKoloruWypelnienia;
			mKolorWypelnienia=Color.White;
		}
		public c2dSolid(PointF[] points, Color kolorWypelnienia, String nazwaKoloruWypelnienia)
		{
			mType=c2dObjectType.c2dSolid;
			for(int n=0; n<points.Length; n++)
			{
				arlPoints.Add(points[n]);
			}
			mNazwaKoloruWypelnienia=nazwaKoloruWypelnienia;
			mKolorWypelnienia=kolorWypelnienia;
		}
		public override void MirrorOY()
		{
			base.MirrorOY ();
			// A point (3,2) becomes (-3,2); Y is kept.
			ArrayList arlNewPoints = new ArrayList();
			foreach (PointF pt in arlPoints)
			{
				arlNewPoints.Add(new PointF(-pt.X,pt.Y));
			}
			// When the list came from a constructor that stored the caller's ArrayList, this also
			// empties that caller's list before the new one replaces it.
			arlPoints.Clear();
			arlPoints = arlNewPoints;
		}
		public override void Rotate(float angle, PointF basePt)
		{
			base.Rotate (angle, basePt);
			GraphicsPath path = new GraphicsPath();
			PointF[] tab = new PointF[arlPoints.Count];
			for (int n=0; n<arlPoints.Count; n++)
			{
				tab[n]=(PointF)arlPoints[n];
			}
			// AddLines keeps the points in their list order, so the PathPoints read back below
			// line up one-to-one with the original vertices.
			path.AddLines(tab);
			Matrix matrix = new Matrix();
			// The angle is in degrees about basePt; rotating (1,0) by 90 about (0,0) gives about
			// (0,1), with small float error.
			matrix.RotateAt(angle,basePt);
			path.Transform(matrix);
			// The list is refilled in place, so a list shared through a constructor receives the
			// rotated points.
			arlPoints.Clear();
			for (int n=0; n<path.PathPoints.Length; n++)
			{
				arlPoints.Add(new PointF(path.PathPoints[n].X, path.PathPoints[n].Y));
			}
		}
		public override void Draw(Graphics g)
		{
			base.Draw(g);
			GraphicsPath path = new GraphicsPath();
			PointF[] tab = new PointF[arlPoints.Count];
			for (int n=0; n<arlPoints.Count; n++)
			{
				tab[n]=(PointF)arlPoints[n];
			}
			path.AddLines(tab);
			using (SolidBrush brush = new SolidBrush(mKolorWypelnienia))
			{
				// FillPath closes the figure implicitly, so the last point need not repeat the
				// first.
				g.FillPath(brush,path);
			}
			// The brush is released by the using block and the path is disposed here after
			// filling.
			path.Dispose();
		}
	}
}
