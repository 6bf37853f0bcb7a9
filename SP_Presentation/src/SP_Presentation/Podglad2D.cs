/*
 * Holds the 2D preview's view transform, a scale s and an offset point NullPt, and recomputes both
 * for fit-all, step zoom in and out, zoom to a dragged rectangle, and pan. Each fit first widens
 * or heightens a size to the preview form's aspect ratio, so the picture keeps its proportions
 * inside the form. PreviewForm must be set before any calculation, since all of them read its
 * Width and Height. StartPt and EndPt must hold the two mouse points before window zoom or pan
 * runs. The private _WinPt is a shared scratch point, used so NullPt can be shifted with
 * System.Windows.Vector.Add.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;

using System.Xml.Serialization;
using Microsoft.Win32;
using System.Xml.Schema;

using Interop.IsLicenseDotNet;
using System.Security.Cryptography;
using RaldeRio.SP_Presentation.Properties;
using meldeFen;

using System.Windows;

namespace SP_Presentation
{
    //--------------------------------------------------------------------
    public class Podglad2D
    {
        public enum enZoomType
        {
            ZoomAll = 0,
            /// <summary>
            /// Also forced by the Pan setter when panning is switched on.
            /// </summary>
            ZoomFree = 1,
        };
                //---

        public enum enViewType
        {
            top = 0,
            left = 1,
            right = 2,
            front = 3,
            back = 4,
            bottom = 5,
            iso = 6,
            persp = 7,
            virtual3d = 8,
        };

        //---
        private Form _PreviewForm;
        //--
        public Form PreviewForm
        {
            get { return _PreviewForm; }
            set { _PreviewForm = value; }
        }
        //----------------------
        private float _s = 1.0f;
        /// <summary>
        /// Scale factor, multiplied by ScaleStep on each zoom step and by the screen-to-selection
        /// ratio on window zoom.
        /// </summary>
        public float s
        {
            get { return _s; }
            set { _s = value; }
        }
        //----------------------
        private PointF _NullPt = new PointF(0.0f, 0.0f);
        public PointF NullPt
        {
            get { return _NullPt; }
            set { _NullPt = value; }
        }
        //----------------------
        private PointF _RefPt = new PointF(0.0f, 0.0f);
        /// <summary>
        /// Added to NullPt only in CalculateZoomAll, scaled by s.
        /// </summary>
        public PointF RefPt
        {
            get { return _RefPt; }
            set { _RefPt = value; }
        }
        //----------------------
        private SizeF _BBoxSize = new SizeF(1.0f, 1.0f);
        public SizeF BBoxSize
        {
            get { return _BBoxSize; }
            set { _BBoxSize = value; }
        }
        //----------------------
        private SizeF _RatioBBoxSize = new SizeF(1.0f, 1.0f);
        /// <summary>
        /// BBoxSize stretched to the form's aspect ratio, rewritten by CalculateRatioBBoxSize
        /// before each fit or step zoom.
        /// </summary>
        public SizeF RatioBBoxSize
        {
            get { return _RatioBBoxSize; }
            set { _RatioBBoxSize = value; }
        }
        //----------------------
        private enZoomType _Zoom;
        public enZoomType Zoom
        {
            get { return _Zoom; }
            set { _Zoom = value; }
        }
        //----------------------
        private enViewType _View;
        public enViewType View
        {
            get { return _View; }
            set { _View = value; }
        }
        //----------------------       
        private bool _Pan;
        public bool Pan
        {
            get { return _Pan; }
            set
            {
                _Pan = value;
                // Only switching panning on changes the zoom mode; switching it off leaves Zoom as
                // it was.
                if (_Pan == true)
                    _Zoom = enZoomType.ZoomFree;
            }
        }
        //----------------------
        private float _ScaleStep = 10;
        /// <summary>
        /// Stored as a percent but read as a fraction: the default 10 reads as 0.1, so a step
        /// scales by 1.1 or 0.9.
        /// </summary>
        public float ScaleStep
        {
            get { return _ScaleStep / 100; }
            set { _ScaleStep = value; }
        }
        //----------------------
        private float _FormMargin = 10;
        //--    
        private System.Windows.Point _WinPt = new System.Windows.Point(0, 0);
        //------
        private PointF _StartPt = new PointF();
        public PointF StartPt
        {
            get { return _StartPt; }
            set { _StartPt = value; }
        }
        //----------------------
        private PointF _EndPt = new PointF();
        public PointF EndPt
        {
            get { return _EndPt; }
            set { _EndPt = value; }
        }
        //---------------------------------
        //  ------------------
        private void CalculateRatioBBoxSize()
        {
            //--

            float FormRatio = (float)_PreviewForm.Height / (float)_PreviewForm.Width;
            // Height/width ratios are compared so only one side grows. Example: a 400x300 form
            // gives 0.75 and a 100x100 box gives 1, so Ratio is 0.75 and the else branch makes the
            // box 133.3x100. A zero box width or form width makes these float ratios infinite or
            // NaN, not an exception.
            float BBoxRatio = _BBoxSize.Height / _BBoxSize.Width;
            float Ratio = FormRatio / BBoxRatio;
            if (Ratio > 1.0f)
            {
                _RatioBBoxSize = new SizeF(_BBoxSize.Width, _BBoxSize.Height * Ratio);
            }
            else
            {
                Ratio = BBoxRatio / FormRatio;
                _RatioBBoxSize = new SizeF(_BBoxSize.Width * Ratio, _BBoxSize.Height);
            }
        }
        //----------------------
        private SizeF CalculateRatioZoomWindowSize()
        {
            // Same aspect fitting as CalculateRatioBBoxSize, applied to the dragged rectangle. Abs
            // makes the drag direction irrelevant: (200,100) to (100,50) and the reverse both give
            // 100x50.
            SizeF tmpSizeF = new SizeF(Math.Abs(_EndPt.X - _StartPt.X), Math.Abs(_EndPt.Y - _StartPt.Y));
            float FormRatio = (float)_PreviewForm.Height / (float)_PreviewForm.Width;
            float SelectionRatio = tmpSizeF.Height / tmpSizeF.Width;
            float Ratio = FormRatio / SelectionRatio;

            if (Ratio > 1.0f)
            {
                // For a 400x300 form and a 100x50 selection, Ratio is 0.75/0.5 = 1.5, giving
                // 100x75.
                return new SizeF(tmpSizeF.Width, tmpSizeF.Height * Ratio);

            }
            else
            {
                Ratio = SelectionRatio / FormRatio;
                return new SizeF(tmpSizeF.Width * Ratio, tmpSizeF.Height);
            }
        }
        //----------------------
        protected void CalculateZoomAll()
        {
            //--
            CalculateRatioBBoxSize();
            //--
            _s = (_PreviewForm.Height - _FormMargin * 2.0f) / _RatioBBoxSize.Height;
            //--
            _NullPt.X = _FormMargin + (_RatioBBoxSize.Width - _BBoxSize.Width) / 2.0f * _s + _RefPt.X * _s;
            // Fits the ratio box to the form height less a margin on both sides, then centres the
            // original box inside it. Example: form height 300, ratio box 133.3x100, box 100x100
            // gives s = 280/100 = 2.8 and X = 10 + 16.67*2.8 = 56.7 plus RefPt.X*2.8.
            _NullPt.Y = _FormMargin + (_RatioBBoxSize.Height - _BBoxSize.Height) / 2.0f * _s + _RefPt.Y * _s;
        }
        //----------------------
        protected void CalculateZoomIn()
        {
            //--
           
            CalculateRatioBBoxSize();
            //--
            _s = _s * (1 + ScaleStep);
            //--
            System.Windows.Vector v = new System.Windows.Vector((_RatioBBoxSize.Width * (1 + ScaleStep)) - _RatioBBoxSize.Width
                , (_RatioBBoxSize.Height * (1 + ScaleStep)) - _RatioBBoxSize.Height);
            // Integer division of the form size, so an odd width loses half a pixel. The shift is
            // 10% of the ratio box size at the default step, and its signs push NullPt further
            // from the form centre.
            PointF ViewCenterPt = new PointF(_PreviewForm.Width / 2, PreviewForm.Height / 2);
            //-
            if (_NullPt.X < ViewCenterPt.X && _NullPt.Y < ViewCenterPt.Y)
            {
                // NullPt is left of and above the centre, so it moves up-left; right-below keeps
                // both signs positive.
                v.X = -v.X; v.Y = -v.Y;
 
            }
            if (_NullPt.X > ViewCenterPt.X && _NullPt.Y < ViewCenterPt.Y)
            {
                v.Y = -v.Y;
            }

            // A NullPt exactly on a centre line matches no test and moves by +v on both axes.
            if (_NullPt.X < ViewCenterPt.X && _NullPt.Y > ViewCenterPt.Y)
            {
                v.X = -v.X;
            }

            // Copied into the double-based scratch point so Vector.Add can be used, then narrowed
            // back to float.
            _WinPt.X = _NullPt.X;
            _WinPt.Y = _NullPt.Y;
            _WinPt = System.Windows.Vector.Add(v, _WinPt);
   
            _NullPt.X = (float)_WinPt.X;
            _NullPt.Y = (float)_WinPt.Y;
            

        }
        //----------------------
        protected void CalculateZoomOut()
        {
            //--

            
            CalculateRatioBBoxSize();
            //--
            _s = _s * (1 - ScaleStep);
            //--
            System.Windows.Vector v = new System.Windows.Vector((_RatioBBoxSize.Width - _RatioBBoxSize.Width * ((1 - ScaleStep))), (_RatioBBoxSize.Height - _RatioBBoxSize.Height * (1 - ScaleStep)));
            // Signs here are the reverse of CalculateZoomIn, so NullPt moves toward the form
            // centre. Left-above keeps v positive, which is why that branch is empty.
            PointF ViewCenterPt = new PointF(_PreviewForm.Width / 2, PreviewForm.Height / 2);
            //-
            
            if (_NullPt.X < ViewCenterPt.X && _NullPt.Y < ViewCenterPt.Y)
            {

            }
            else
                if (_NullPt.X > ViewCenterPt.X && _NullPt.Y < ViewCenterPt.Y)
                {
                        v.X = -v.X;
                }
                else
                    if (_NullPt.X < ViewCenterPt.X && _NullPt.Y > ViewCenterPt.Y)
                    {
                        v.Y = -v.Y;
                    }
                        else
                            if (_NullPt.X > ViewCenterPt.X && _NullPt.Y > ViewCenterPt.Y)
                            {
                                v.X = - v.X;
                                v.Y = - v.Y;
                            }
           _WinPt.X = _NullPt.X;
            _WinPt.Y = _NullPt.Y;
            _WinPt = System.Windows.Vector.Add(v, _WinPt);

            _NullPt.X = (float)_WinPt.X;
            _NullPt.Y = (float)_WinPt.Y;
        }
        //----------------------
        protected internal void CalculateZoomWindow()
        {
            //--
            SizeF RatioSelectionRectSize = CalculateRatioZoomWindowSize();
            //--
            float Ratio = _PreviewForm.Height / RatioSelectionRectSize.Height;
            // Ratio is the form height over the aspect-fitted selection height. In the 100x75
            // example with a 300-high form it is 4, so s grows fourfold.
            _s = _s * Ratio;
            //--
            PointF ChosenPt = new PointF(Math.Min(_StartPt.X, _EndPt.X), Math.Min(_StartPt.Y, _EndPt.Y));
            //--
            System.Windows.Vector v = new System.Windows.Vector(_NullPt.X - ChosenPt.X, _NullPt.Y - ChosenPt.Y);
            // NullPt's offset from the selection's top-left corner is scaled by Ratio and measured
            // from (0,0), so that corner lands on the form's top-left. Example: NullPt (50,40) and
            // corner (100,50) give (-200,-40).
            v.X *= Ratio;
            v.Y *= Ratio;
            _WinPt.X = 0;
            _WinPt.Y = 0;
            _WinPt = System.Windows.Vector.Add(v, _WinPt);
            //--
            _NullPt.X = (float)_WinPt.X;
            _NullPt.Y = (float)_WinPt.Y;
        }
        //---------------------------------
        protected void CalculatePan()
        {
            //--
            System.Windows.Vector dist = new System.Windows.Vector(_EndPt.X - _StartPt.X, _EndPt.Y - _StartPt.Y);
            // Shifts NullPt by the full mouse drag; s is unchanged, so only the offset moves.
            _WinPt.X = _NullPt.X;
            _WinPt.Y = _NullPt.Y;
            _WinPt = System.Windows.Vector.Add(dist, _WinPt);
            _NullPt.X = (float)_WinPt.X;
            _NullPt.Y = (float)_WinPt.Y;
        }
    }
}
