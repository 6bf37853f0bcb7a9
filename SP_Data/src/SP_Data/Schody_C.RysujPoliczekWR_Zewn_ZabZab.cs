/*
 * Draws the unrolled outer stringer for fragment index 6 or 7 onto a Graphics, with its dimension
 * lines, and returns the drawing size reported by GetDrawingSize_PoliczekWR.
 * RysujRozwZewnPoliczka_ZabZab is called first, then GetDrawingSize_PoliczekWR supplies the
 * extent. A scale is fitted from that extent, and the shared liPol* field lists are rewritten in
 * place from drawing units to device coordinates. The dimension lines, stringer edges and step
 * rectangles are drawn from those lists, and fragment 7 also gets a handrail outline and dashed
 * guide lines. m_KierunekBiegu is held at the opposite direction for the whole call and restored
 * at the end. The coordinate system and mirror transform are rebuilt before the dimensions and
 * again before returning.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;

namespace SP_Data
{
    public partial class Schody_C : GarbeLor.Schody2D, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        ///     typ 6 i 7 zabieg zabraklem
        /// </summary>
        protected SizeF[] RysujPoliczekWR_Zewn_ZabZab( Rectangle c, Graphics g, int indexFragmPol )
        {
            SizeF[] wymiar = new SizeF[2];

            int iPSP = ( ( GarbeLor.Zabieg2D )Zabiegi[ 2 ] ).LiczbaStopniPrzed;
            int iSZ  = ( ( GarbeLor.Zabieg2D )Zabiegi[ 2 ] ).LiczbaStopniZabiegowych;
            int iSZP = ( ( GarbeLor.Zabieg2D )Zabiegi[ 2 ] ).LiczbaStopniZa;
            int iSZ_ide = ( ( GarbeLor.Zabieg2D )Zabiegi[ 3 ] ).LiczbaStopniZabiegowych;
            int iSZP_ide = ( ( GarbeLor.Zabieg2D )Zabiegi[ 3 ] ).LiczbaStopniZa;

            // The 2-pixel reduction leaves a margin inside the rectangle. In preview mode the
            // toolbar height is also taken off the usable height, so the fitted drawing does not
            // run under the toolbar.
            int wdth = c.Width - 2;
            int hght;
            if ( TrybRysowania == GarbeLor.enTrybRysowania.Print )
                hght = c.Height - 2;
            else
                hght = c.Height - PreviewFormToolbarHeight - 2;

            // Sets up the coordinate system before the optional mirror is added on top of it. The
            // same call is repeated before dimensioning and again at the end, each time followed
            // by the same mirror step.
            UstawUkladWspolrz( c, g );

            // dir keeps the incoming direction so it can be written back into m_KierunekBiegu at
            // the end of the method. Every KierunekBiegu test in between is made while the field
            // holds the switched value.
            GarbeLor.enKierunekBiegu dir = KierunekBiegu;

            // Inverts the stored direction: Lewoskretne becomes Prawoskretne and any other value
            // becomes Lewoskretne.
            m_KierunekBiegu = ( KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne ) ? GarbeLor.enKierunekBiegu.Prawoskretne : GarbeLor.enKierunekBiegu.Lewoskretne;
            if ( KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne ) // przełączamy wszystko z "prawa" na ""lewa" ale w pamięci <> na ekranie. poniżej " g.... " zapodma póżniej w metodzie DrawPoliczek tylko dla wyświetlania na ekranie
            {
                // The mirror is x' = wdth - x. For example, with wdth = 800 a point drawn at x =
                // 100 appears at x = 700, while y is unchanged.
                g.TranslateTransform( ( float )wdth, 0 );
                g.ScaleTransform( -1, 1 );
            }

            // pen outlines the steps and risers, pen2 draws the handrail edges, and pen4 draws the
            // stringer edges.
            Pen pen = new Pen( Podglad.KolorUzytk.Stopnie );
            Pen pen2 = new Pen( Podglad.KolorUzytk.Porecze );
            Pen pen4 = new Pen( Podglad.KolorUzytk.Policzki );

            RysujRozwZewnPoliczka_ZabZab( c, g, indexFragmPol );
            // wymiar[0] is the drawing extent in drawing units, and wymiar[1] is a pixel allowance
            // that is subtracted from the available area before fitting. The same array is
            // returned to the caller unchanged.
            wymiar = GetDrawingSize_PoliczekWR();
            RectangleF rct;

            GarbeLor.cLiniaWymiarowa liw;

            float skala;
            float wdthof = wymiar[ 0 ].Width;
            float hghtof = wymiar[ 0 ].Height;
            int wdthph = (int)wymiar[ 1 ].Width;
            int hghtph = (int)wymiar[ 1 ].Height;

            float WysokBalustrady_ = Porecze.PoreczeCollection[ 0 ].WysBalustrady;
            float OdstPionStopKGorna = Policzki.PoliczkiCollection[ 0 ].OdstepPionStopKrawGorna;
            float WystepDolny = Policzki.PoliczkiCollection[ 0 ].WystepDolny;
            bool PokazPoreczeG = Porecze.PoreczeCollection[ 0 ].Pokaz;
            bool PokazPoreczeD = Porecze.PoreczeCollection[ 1 ].Pokaz;

            // Extra height reserved above the stringer for the balustrade. It is added only for
            // fragment 6 when rail 1 is shown, or fragment 7 when rail 0 is shown; otherwise it
            // stays 0. For example, a balustrade of 90 and an edge offset of 5 reserve 85 units.
            float OdstBalustradyGrPoWys = 0;
            if ( indexFragmPol == 6 && PokazPoreczeD ) // jeżeli prawa poręcz istnieje to dodajemy jej wysokość
                OdstBalustradyGrPoWys = WysokBalustrady_ - OdstPionStopKGorna;
            if ( indexFragmPol == 7 && PokazPoreczeG ) // jeżeli prawa poręcz istnieje to dodajemy jej wysokość
                OdstBalustradyGrPoWys = WysokBalustrady_ - OdstPionStopKGorna;
            // The reserved height is added to the fitted height here, so the scale and vertical
            // centring below leave room for the rail above the stringer.
            hghtof = hghtof + OdstBalustradyGrPoWys;


            // The scale is fitted to both directions and the smaller one wins, so the whole
            // drawing fits. For example, wdth 800, wdthph 40 and wdthof 380 give s_w = 2, while
            // hght 600, hghtph 40 and hghtof 400 give s_h = 1.4, so skala = 1.4.
            float s_w = ( float )( wdth - wdthph ) / wdthof; // odejmujemy dylatacje pionowe na końcach
            float s_h = ( float )( hght - hghtph ) / hghtof;
            skala = ( s_w < s_h ) ? s_w : s_h;

            skala *= ( float )ZoomFactor;

            // After zoom the scale is clamped to the range MIN_S to MAX_S.
            skala = skala < MIN_S ? MIN_S : skala;
            skala = skala > MAX_S ? MAX_S : skala;

            // When printing with the fixed-scale print mode, WspSkalowania replaces the fitted,
            // zoomed and clamped value entirely.
            if ( TrybRysowania == GarbeLor.enTrybRysowania.Print &&
                UstawieniaWydruku.Wydruki[ UstawieniaWydruku.SelIndex ].TrybSkali == GarbeLor.enTrybSkaliWydruku.Skala )
            {
                skala = WspSkalowania;
            }
            Podglad.WspSkaliPodgladu = skala;

            // Centres the scaled drawing in the usable area. With the numbers above, X = (800 -
            // 532) / 2 = 134 and Y = (600 - 560) / 2 = 20. The stringer's top-left is then pushed
            // down by the reserved rail height, so that band stays above it.
            PointF zero_n = new PointF( ( wdth - wdthof * skala ) / 2, ( hght - hghtof * skala ) / 2 );
            zero_n.Y += ( OdstBalustradyGrPoWys ) * skala;
            Podglad.ptBlockInsertionPoint.X = zero_n.X;
            Podglad.ptBlockInsertionPoint.Y = zero_n.Y;
            g.ResetClip();
        /*#################################################  ZABIEGI  ########################*/
            PointF ptGrPol = new PointF();
            // liPol holds a single point: the stringer's bottom-right corner in device
            // coordinates, without the reserved rail band. Later code reads only liPol[0].
            List<PointF> liPol = new List<PointF>();

            ptGrPol = new PointF();
            // The reserved band is added back through hghtof and then subtracted here. Otherwise
            // the corner would sit below the stringer by the rail allowance.
            ptGrPol.X = ( zero_n.X + wdthof * skala );
            ptGrPol.Y = ( zero_n.Y + hghtof * skala );
            ptGrPol.Y -= ( OdstBalustradyGrPoWys ) * skala;
            liPol.Insert( 0, ptGrPol );

            float xtr = zero_n.X;
            float ytr = zero_n.Y;

            RectangleF rct0 = new RectangleF();
            // Each shared list is converted in place with device = model * skala + zero_n. After
            // this method the fields hold device coordinates, not drawing units.
            for ( int jj = 0; jj < liPolKrawGorna.Count; jj++ )
            {
                ptGrPol = new PointF();
                ptGrPol.X = liPolKrawGorna[ jj ].X * skala;
                ptGrPol.X += xtr;
                ptGrPol.Y = liPolKrawGorna[ jj ].Y * skala;
                ptGrPol.Y += ytr;
                liPolKrawGorna[ jj ] = ptGrPol;
            }
            for ( int jj = 0; jj < liPolKrawDolna.Count; jj++ )
            {
                ptGrPol = new PointF();
                ptGrPol.X = liPolKrawDolna[ jj ].X * skala;
                ptGrPol.X += xtr;
                ptGrPol.Y = liPolKrawDolna[ jj ].Y * skala;
                ptGrPol.Y += ytr;
                liPolKrawDolna[ jj ] = ptGrPol;
            }
            // For the step and riser rectangles, the position is scaled and offset while width and
            // height are only scaled.
            for ( int jj = 0; jj < liPolStopnie.Count; jj++ )
            {
                rct0 = new RectangleF();
                rct0.X = liPolStopnie[ jj ].X * skala;
                rct0.X += xtr;
                rct0.Y = liPolStopnie[ jj ].Y * skala;
                rct0.Y += ytr;
                rct0.Width = liPolStopnie[ jj ].Width * skala;
                rct0.Height = liPolStopnie[ jj ].Height * skala;
                liPolStopnie[ jj ] = rct0;
            }
            for ( int jj = 0; jj < liPolPodstopnie.Count; jj++ )
            {
                rct0 = new RectangleF();
                rct0.X = liPolPodstopnie[ jj ].X * skala;
                rct0.X += xtr;
                rct0.Y = liPolPodstopnie[ jj ].Y * skala;
                rct0.Y += ytr;
                rct0.Width = liPolPodstopnie[ jj ].Width * skala;
                rct0.Height = liPolPodstopnie[ jj ].Height * skala;
                liPolPodstopnie[ jj ] = rct0;
            }
            for ( int jj = 0; jj < liPol_KrawPionowa.Count; jj++ )
            {
                ptGrPol = new PointF();
                ptGrPol.X = liPol_KrawPionowa[ jj ].X * skala;
                ptGrPol.X += xtr;
                ptGrPol.Y = liPol_KrawPionowa[ jj ].Y * skala;
                ptGrPol.Y += ytr;
                liPol_KrawPionowa[ jj ] = ptGrPol;
            }
            for ( int jj = 0; jj < liPol_DimPtsGorne.Count; jj++ )
            {
                ptGrPol = new PointF();
                ptGrPol.X = liPol_DimPtsGorne[ jj ].X * skala;
                ptGrPol.X += xtr;
                ptGrPol.Y = liPol_DimPtsGorne[ jj ].Y * skala;
                ptGrPol.Y += ytr;
                liPol_DimPtsGorne[ jj ] = ptGrPol;
            }
            for ( int jj = 0; jj < liPol_DimPtsDolne.Count; jj++ )
            {
                ptGrPol = new PointF();
                ptGrPol.X = liPol_DimPtsDolne[ jj ].X * skala;
                ptGrPol.X += xtr;
                ptGrPol.Y = liPol_DimPtsDolne[ jj ].Y * skala;
                ptGrPol.Y += ytr;
                liPol_DimPtsDolne[ jj ] = ptGrPol;
            }
            // When the first two lower-edge points lie at exactly the same Y, only the one with
            // the smaller X is kept. The test is exact float equality, so points that differ by
            // rounding are both kept.
            if ( liPolKrawDolna.Count > 1 )
            {
                if ( liPolKrawDolna[0].Y == liPolKrawDolna[1].Y )
                {
                    if ( liPolKrawDolna[ 0 ].X > liPolKrawDolna[ 1 ].X )
                    {
                        liPolKrawDolna.RemoveAt(0); // usuwamy zbędny punkt, gdzie aktualny X jest prawdopodobnie większy o występ nosnika
                    }
                    else
                    {
                        liPolKrawDolna.RemoveAt(1);
                    }
                }
            }
        /* #################################################  RYSEK ZRR  ##########*/
            bool PokazBoczek = Policzki.PoliczkiCollection[ 0 ].Pokaz;
            bool PokazWange = Policzki.PoliczkiCollection[ 1 ].Pokaz;
            // Btpr lies on the left edge, OdstPionStopKGorna scaled below the origin. Btlw lies on
            // the bottom edge, WystepDolny scaled left of the bottom-right corner. These two
            // points anchor the dimensions when no stringer is drawn below the steps.
            PointF Btpr = new PointF( zero_n.X, zero_n.Y + OdstPionStopKGorna * skala );
            PointF Btlw = new PointF( liPol[ 0 ].X - WystepDolny * skala, liPol[ 0 ].Y );
            if ( indexFragmPol == 7 ) // panna do wymiarowania ZabieguZaBiegiem
            {
                // The dimension point lists are copied into new lists, and only these copies feed
                // the segment dimensions below.
                List<PointF> liPolKGlyfa = new List<PointF>();
                foreach ( PointF pt in liPol_DimPtsGorne )
                {
                    PointF pf = pt;
                    liPolKGlyfa.Add( pf );
                }
                List<PointF> liPolRDlwtyr = new List<PointF>();
                foreach ( PointF pt in liPol_DimPtsDolne )
                {
                    PointF pf = pt;
                    liPolRDlwtyr.Add( pf );
                }

                RectangleF bbox = new RectangleF( zero_n.X, zero_n.Y, wdthof * skala, hghtof * skala );
                // The translate and scale applied at the start are discarded here. The mirror is
                // then reapplied under the same direction test, so the dimension lines are drawn
                // in the same mirrored space as the geometry.
                UstawUkladWspolrz( c, g ); // tu konieczna reinicjalizacja bo może wielokrotdnie było wykorzystywane
            
                if ( KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne )
                {
                    g.TranslateTransform( ( float )wdth, 0 );
                    g.ScaleTransform( -1, 1 );
                }
                liw = new GarbeLor.cLiniaWymiarowa( g, KierunekBiegu, TypSchodow );
                liw.IloscMiejscPoPrzecinku = 2;
 
                liw.s = skala;
                liw.PominPionowe = false;
                liw.PominPoziome = false;

                liw.IloscMiejscPoPrzecinku = 1;

                // Each consecutive pair of upper dimension points gets its own dimension along the
                // top. Its box starts at the later point and is sized by the absolute X and Y
                // differences. A list with fewer than two points draws nothing.
                for ( int ii = 1; ii < liPolKGlyfa.Count; ii++)
                {
                    RectangleF bbox2 = new RectangleF(liPolKGlyfa[ii].X, liPolKGlyfa[ii].Y,
                                                      Math.Abs( liPolKGlyfa[ ii - 1 ].X - liPolKGlyfa[ ii ].X ),
                                                      Math.Abs( liPolKGlyfa[ ii - 1 ].Y - liPolKGlyfa[ ii ].Y )
                                                      );
                 liw.RysujWgBBox2( liPolKGlyfa[ ii ], liPolKGlyfa[ ii - 1 ], skala, bbox2, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0 );
                }

                // The lower dimension points are dimensioned the same way, but placed along the
                // bottom edge.
                for ( int ii = 1; ii < liPolRDlwtyr.Count; ii++ )
                {
                    RectangleF bbox2 = new RectangleF( liPolRDlwtyr[ ii ].X, liPolRDlwtyr[ ii ].Y,
                                                      Math.Abs( liPolRDlwtyr[ ii - 1 ].X - liPolRDlwtyr[ ii ].X ),
                                                      Math.Abs( liPolRDlwtyr[ ii - 1 ].Y - liPolRDlwtyr[ ii ].Y )
                                                      );
                    liw.RysujWgBBox2( liPolRDlwtyr[ ii ], liPolRDlwtyr[ ii - 1 ], skala, bbox2, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );
                }
                bbox = new RectangleF( zero_n.X, zero_n.Y, wdthof * skala, hghtof * skala );
                liw.IloscMiejscPoPrzecinku = 2;
                
                // Kolej : prawa, dolna, lewa, górna. 
                // Panna do wymiarowania w ZabieguZaBiegiem nie może rysować górnej, bo zasłoni linie górnej krawędzi - która jest gięta pion-poziom skutkiem czego obiekt wymiaru będzie ukrwecy pod nią
                // dlategoRozszerzamy bbox o wysokość obciętego dolnego policzka, co podniesie wymiary o wysokość tej wielkości
                bbox = new RectangleF( zero_n.X, zero_n.Y, wdthof * skala, ( hghtof - OdstBalustradyGrPoWys ) * skala );
                // If the relevant stringer is shown, the bottom chain runs from the last lower
                // dimension point through both vertical-edge points to the bottom-right corner.
                // The chained segments use index 0 and the overall span uses index 1. This branch
                // reads liPol_KrawPionowa[0] and [1], so that list needs at least two points.
                if ( ( indexFragmPol == 6 && PokazWange == true ) || ( indexFragmPol == 7 && PokazBoczek == true ) )
                {
                    liw.RysujWgBBox2(liPolRDlwtyr[ liPolRDlwtyr.Count - 1 ], liPol_KrawPionowa[ 1 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liw.RysujWgBBox2(liPol_KrawPionowa[ 1 ], liPol_KrawPionowa[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liw.RysujWgBBox2(liPol_KrawPionowa[ 0 ], liPol[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                    liw.RysujWgBBox2(liPolRDlwtyr[ liPolRDlwtyr.Count - 1 ], liPol[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);            
                    liw.RysujWgBBox2(liPol[ 0 ], new PointF(zero_n.X, zero_n.Y), skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0);
                    // The vertical dimension from Btlw to Btpr is placed on the left side
                    // alongside the full-height one.
                    liw.RysujWgBBox2(Btlw, Btpr, skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);

                    // A rail height dimension is added only when a band was reserved. It runs from
                    // Btpr upward by the full balustrade height, since screen Y grows downward.
                    if ( OdstBalustradyGrPoWys != 0 )
                        liw.RysujWgBBox2( Btpr, new PointF( Btpr.X, Btpr.Y - WysokBalustrady_ * skala ), skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1 );
                }
                else // jeżeli po prawej nie ma wanienki do dylatacje idą od dolnej krawędzi stopnia
                {
                    // Without the stringer, the bottom chain starts at Btpr and ends at Btlw
                    // instead of the outer corners.
                    liw.RysujWgBBox2( Btpr, liPol_KrawPionowa[ 1 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );
                    liw.RysujWgBBox2( liPol_KrawPionowa[ 1 ], liPol_KrawPionowa[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );
                    liw.RysujWgBBox2( liPol_KrawPionowa[ 0 ], Btlw, skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0 );
                    liw.RysujWgBBox2( Btpr, Btlw, skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1 );
                    liw.RysujWgBBox2( Btlw, Btpr, skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1 );
                    if ( OdstBalustradyGrPoWys != 0 )
                        liw.RysujWgBBox2( Btpr, new PointF( Btpr.X, Btpr.Y - WysokBalustrady_ * skala ), skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1 );
                }
            }
            else
            {
                // This branch covers every index other than 7. It uses the full box, including any
                // reserved band.
                RectangleF bbox = new RectangleF( zero_n.X, zero_n.Y, wdthof * skala, hghtof * skala );
                UstawUkladWspolrz( c, g ); // tu konieczna reinicjalizacja bo może wielokrotdnie było wykorzystywane
                if ( KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne )
                {
                    g.TranslateTransform( ( float )wdth, 0 );
                    g.ScaleTransform( -1, 1 );
                }
                liw = new GarbeLor.cLiniaWymiarowa( g, KierunekBiegu, TypSchodow );
                liw.IloscMiejscPoPrzecinku = 2;
                liw.s = skala;

                #region nogi wymiarujemy dolne, górne, lewe dolne prawe górne,prawe dolne lewe górne
                // On each of the four sides the same pattern is used: index 0 for each segment,
                // index 1 for the spans to the corners, and index 2 for the overall span.
                // liPolKrawDolna and liPolKrawGorna must each hold at least one point here.
                for ( int ii = 0; ii < liPolKrawDolna.Count - 1; ii++ )
                {
                    liw.RysujWgBBox2( liPolKrawDolna[ii], liPolKrawDolna[ii + 1], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 0);
                }
                liw.RysujWgBBox2( liPolKrawDolna[liPolKrawDolna.Count - 1], liPolKrawDolna[0], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liw.RysujWgBBox2(liPolKrawDolna[0], liPol[0], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 1);
                liw.RysujWgBBox2( liPolKrawDolna[liPolKrawDolna.Count - 1], liPol[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.dolna, 2 );

                for ( int ii = 0; ii < liPolKrawGorna.Count - 1; ii++ )
                {
                    liw.RysujWgBBox2( liPolKrawGorna[ ii ], liPolKrawGorna[ ii + 1 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 0 );
                }
                // The upper edge's totals are measured from the origin zero_n, which is the
                // stringer's top-left.
                liw.RysujWgBBox2( new PointF( zero_n.X, zero_n.Y ) , liPolKrawGorna[ liPolKrawGorna.Count - 1 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1 );
                liw.RysujWgBBox2(liPolKrawGorna[liPolKrawGorna.Count - 1], liPolKrawGorna[0], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 1);
                liw.RysujWgBBox2( new PointF( zero_n.X, zero_n.Y ), liPolKrawGorna[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.gorna, 2 );

                // The left side reuses the lower-edge points, closed off against the origin.
                for ( int ii = 0; ii < liPolKrawDolna.Count - 1; ii++ )
                {
                    liw.RysujWgBBox2( liPolKrawDolna[ ii ], liPolKrawDolna[ ii + 1 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 0 );
                }
                liw.RysujWgBBox2(liPolKrawDolna[0], liPolKrawDolna[liPolKrawDolna.Count - 1], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                liw.RysujWgBBox2( liPolKrawDolna[liPolKrawDolna.Count - 1], new PointF( zero_n.X,zero_n.Y ), skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 1);
                liw.RysujWgBBox2( liPolKrawDolna[ 0 ], new PointF(zero_n.X, zero_n.Y), skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.lewa, 2);

                // The right side reuses the upper-edge points, closed off against the bottom-right
                // corner liPol[0].
                for ( int ii = 0; ii < liPolKrawGorna.Count - 1; ii++ )
                {
                    liw.RysujWgBBox2( liPolKrawGorna[ ii ], liPolKrawGorna[ ii + 1 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 0 );
                }
                liw.RysujWgBBox2( liPol[ 0 ], liPolKrawGorna[ 0 ], skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1 );
                liw.RysujWgBBox2( liPolKrawGorna[ 0 ], liPolKrawGorna[ liPolKrawGorna.Count - 1 ] , skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 1 );
                liw.RysujWgBBox2( liPol[ 0 ], liPolKrawGorna[ liPolKrawGorna.Count - 1 ]  , skala, bbox, GarbeLor.cLiniaWymiarowa.enKrawedzRysunku.prawa, 2 );
                #endregion
                List<PointF> liTemp = new List<PointF>(); 
                #region wymiary nachyleń
                // Builds a closed outline: bottom-right corner, the upper edge, the origin unless
                // it already ends the upper edge, then the lower edge walked backwards. Points on
                // the outline are visited in a single direction around it.
                liTemp.Clear();
                liTemp.Add( liPol[ 0 ] );
                for ( int ii = 0; ii < liPolKrawGorna.Count; ii++ ) liTemp.Add( liPolKrawGorna[ ii ] );
                if ( !zero_n.Equals( liPolKrawGorna[ liPolKrawGorna.Count - 1 ] ) )
                    liTemp.Add( zero_n );

                liPolKrawDolna.Reverse();
                for ( int ii = 0; ii < liPolKrawDolna.Count; ii++ )
                {
                    if ( ii == liPolKrawDolna.Count - 1 ) // usuwamy tylko punkt w lewym dolnym rogu
                    {
                        // The last reversed point is the original first lower point. It is
                        // compared to the corner after rounding both to one decimal, so a
                        // near-duplicate such as 412.04 against 412.01 counts as equal and is left
                        // out.
                        PointF p0 = new PointF( ( float )Math.Round(liPolKrawDolna[ ii ].X, 1) , ( float )Math.Round(liPolKrawDolna[ ii ].Y, 1) );
                        PointF p2 = new PointF( ( float )Math.Round(liPol[ 0 ].X, 1), ( float )Math.Round(liPol[ 0 ].Y, 1) );
                        if ( p0 != p2 )
                        {
                            liTemp.Add( liPolKrawDolna[ ii ] );
                        }
                    }
                    else
                    {
                        liTemp.Add( liPolKrawDolna[ ii ] );
                    }
                }
                // Both flags are set true here, whereas the fragment-7 branch sets them false.
                liw.PominPionowe = true;
                liw.PominPoziome = true;
                // najpierw wymiarowanie kątów zewnętrznych
                for ( int ii = 0; ii < liTemp.Count; ii++ )
                {
                    if ( ii == liTemp.Count - 1 )
                        liw.RysujDowolnie( liTemp[ ii ], liTemp[ 0 ], skala, ( float )GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true );
                    else
                        liw.RysujDowolnie( liTemp[ ii ], liTemp[ ii + 1 ], skala, ( float )GarbeLor.cLiniaWymiarowa.OdstepLiniiWym, true, true );

                }
                // teraz wymiarowanie kątów wewnętrznych
                for ( int ii = 0; ii < liTemp.Count; ii++ )
                {
                    if ( ii == 0 )
                        liw.RysujMiareKata( liTemp[ liTemp.Count - 1 ], liTemp[ ii ], liTemp[ ii + 1 ], false );
                    else if ( ii == liTemp.Count - 1 )
                        liw.RysujMiareKata( liTemp[ ii - 1 ], liTemp[ ii ], liTemp[ 0 ], false );
                    else
                        liw.RysujMiareKata( liTemp[ ii - 1 ], liTemp[ ii ], liTemp[ ii + 1 ], false );
                }                   
                liPolKrawDolna.Reverse();
                #endregion
            }
       /* #################################################  RYSOWANIE   ###########*/
            RectangleF bbox3 = new RectangleF( zero_n.X-1, zero_n.Y-1, wdthof * skala+2, hghtof * skala+2 );
            g.SetClip( bbox3, CombineMode.Intersect );

            #region policzki
            if ( PokazBoczek )
            {
                // In curve mode each edge is drawn as one cardinal spline with its own tension. In
                // line mode it is drawn as straight segments. Either way an edge with a single
                // point draws nothing.
                if (TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo )
                {
                    if ( liPolKrawGorna.Count > 1 )
                        g.DrawCurve( pen4, liPolKrawGorna.ToArray(), CurveTension_KrawGornaPol );

                    if ( liPolKrawDolna.Count > 1 )
                        g.DrawCurve( pen4, liPolKrawDolna.ToArray(), CurveTension_KrawDolnaPol );
                }
                else
                {
                    for ( int ii = 0; ii < liPolKrawGorna.Count - 1; ii++ )
                    {
                        g.DrawLine( pen4 , liPolKrawGorna[ ii ]  , liPolKrawGorna[ ii + 1 ] );
                    }
                    for ( int ii = 0; ii < liPolKrawDolna.Count - 1; ii++ )
                    {
                        g.DrawLine( pen4, liPolKrawDolna[ ii ], liPolKrawDolna[ ii + 1 ] );
                    }
                }

               // Closes the outline: the bottom-right corner joins both edges' first points, and
               // the origin joins both edges' last points. The origin-to-upper line is skipped
               // when the two coincide.
               g.DrawLine( pen4, ( PointF )liPol[ 0 ], ( PointF )liPolKrawDolna[ 0 ] );
                g.DrawLine( pen4, ( PointF )liPol[ 0 ], ( PointF )liPolKrawGorna[ 0 ] );
                if ( !zero_n.Equals( liPolKrawGorna[liPolKrawGorna.Count - 1] ) )
                {
                    g.DrawLine( pen4, zero_n, liPolKrawGorna[ liPolKrawGorna.Count - 1 ] );
                }
                g.DrawLine( pen4, zero_n, liPolKrawDolna[liPolKrawDolna.Count - 1] ); 
            }

            #endregion
            #region stopnie
            foreach(RectangleF rct1 in liPolStopnie )
            {
                g.DrawRectangle(pen, rct1.X, rct1.Y, rct1.Width, rct1.Height );
            }
            foreach ( RectangleF rct1 in liPolPodstopnie )
            {
                g.DrawRectangle( pen, rct1.X, rct1.Y, rct1.Width, rct1.Height );
            }

#endregion
            #region dodatek dla baluastrady typu "6" bo w metodzie RysujRozwZewnPoliczka_ZabWyciecie kres g.ResetClip();

            // For fragment 7, dashed lines mark the two vertical-edge X positions from the bottom
            // corner's level up to the origin's level, inside the clip.
            if ( indexFragmPol == 7 )
            {
                Pen plna = new Pen( Podglad.KolorUzytk.Stopnie );
                // przerywana is the same Pen object as plna, so setting its dash pattern also
                // affects plna.
                Pen przerywana = plna;
                float[] wp = { 4, 4 };
                przerywana.DashPattern = wp;
                g.DrawLine( przerywana, new PointF( liPol_KrawPionowa[ 0 ].X, liPol[ 0 ].Y ), new PointF( liPol_KrawPionowa[ 0 ].X, zero_n.Y ) );
                g.DrawLine( przerywana, new PointF( liPol_KrawPionowa[1].X, liPol[0].Y ), new PointF( liPol_KrawPionowa[1].X, zero_n.Y ) );
            }

            // Clearing the clip here lets the handrail and guide lines below extend into the
            // reserved band above the stringer box.
            g.ResetClip(); // czyszczenie clipu po narysowaniu poley stopni

            #endregion
            if ( indexFragmPol == 7 )
            {
                #region krawedzie poręczy  - z prawej jakby była poręcz a nie jest - dodatkowa
                float gpg = Porecze.PoreczeCollection[ 0 ].Uchwyt.Grubosc;
                float OdSzer = Policzki.PoliczkiCollection[ 0 ].OdstepPionStopKrawGorna;
                float OdSzerGórkaPor = Porecze.PoreczeCollection[ 0 ].WystepPozaKrawGorna;
                float OdDolGorkaPrzedSt = ( ( GarbeLor.Bieg2D )Biegi[ 0 ] ).Stopien.SzerokoscPlus;
                // The handrail's horizontal extension is its overhang past the upper edge plus the
                // first run's SzerokoscPlus. One more step width is added when OstStopienNaWysKond
                // is set.
                float dim = OdSzerGórkaPor + OdDolGorkaPrzedSt;
                if ( ( ( GarbeLor.Bieg2D )Biegi[ 0 ] ).OstStopienNaWysKond == true )// jeżeli są dodatkowe na wysokości podestu to dodajemy
                {
                    dim += ( ( GarbeLor.Bieg2D )Biegi[ 0 ] ).Stopien.Szerokosc;
                }
                if ( PokazPoreczeG ) // rysujemy poręcz tyko jeżeli to wybrał
                {

                    List<PointF> liLewa = new List<PointF>();
                    foreach ( PointF pt in liPolKrawGorna )
                    {
                        // The rail's outer line follows the upper edge, raised by the balustrade
                        // height less the edge offset. For example, (90 - 5) * 1.4 = 119 pixels.
                        liLewa.Add( new PointF( pt.X, pt.Y - WysokBalustrady_ * skala + OdSzer * skala ) );
                    }

                    // One extra point extends the rail horizontally to the left of its last point
                    // by the scaled extension, so liLewa always has at least two points.
                    liLewa.Add(new PointF(liLewa[liLewa.Count - 1].X - dim*skala, liLewa[liLewa.Count - 1].Y));

                    List<PointF> liPrawa = new List<PointF>();
                    // The inner rail line is built from the outer one at the scaled grip
                    // thickness.
                    liPrawa = GetPointsOfPararellLine( liLewa, gpg * skala, -1 );

                    if ( TrybRysKrawPoliczkow == GarbeLor.enTrybRysowaniaKrawPoliczkow.Krzywoliniowo )
                    {
                        if ( liLewa.Count > 1 )
                            g.DrawCurve( pen2, liLewa.ToArray(), 0, liLewa.Count-2, CurveTension_KrawGornaPol );

                        if ( liPrawa.Count > 1 )
                            g.DrawCurve( pen2, liPrawa.ToArray(), 0, liPrawa.Count-2, CurveTension_KrawDolnaPol );
                    }
                    else
                    {
                        for ( int ii = 0; ii < liLewa.Count - 1; ii++ )
                        {
                            g.DrawLine( pen2, liLewa[ ii ], liLewa[ ii + 1 ] );
                        }
                        for ( int ii = 0; ii < liPrawa.Count - 1; ii++ )
                        {
                            g.DrawLine( pen2, liPrawa[ ii ], liPrawa[ ii + 1 ] );
                        }
                   }

                    // Caps the rail at both ends by joining the outer and inner lines' first
                    // points and last points.
                    g.DrawLine( pen2, liLewa[ 0 ], liPrawa[ 0 ] );
                    g.DrawLine( pen2, liLewa[ liLewa.Count - 1 ], liPrawa[ liPrawa.Count - 1 ] );
                    g.DrawLine( pen2, liLewa[ liLewa.Count - 1 ], liLewa[ liLewa.Count - 2 ] ); // z pewnością najzewnętrzny - końcowy
                    g.DrawLine( pen2, liPrawa[ liPrawa.Count - 1 ], liPrawa[ liPrawa.Count - 2 ] );// to samo ale od wewnątrz
                }
                #endregion

                // With rail 0 hidden the balustrade height is treated as 0. The guide lines below
                // then end OdstPionStopKGorna scaled below the origin instead of at the rail top.
                if ( PokazPoreczeG == false )
                    WysokBalustrady_ = 0;

                #region pannami do wymiarowania w Zab z Zab
                Pen pen41_ = new Pen( Podglad.KolorUzytk.LinieWymiarowe );
                float[] wp_g = { 4, 4 };
                pen41_.DashPattern = wp_g;
                // Dashed guide lines in the dimension colour run from the bottom corner's level up
                // to the rail top at zero_n.Y - (height - offset) * skala. They are drawn after
                // the clip reset, so they can reach into the reserved band.
                g.DrawLine( pen41_, new PointF( liPol_KrawPionowa[ 0 ].X, liPol[ 0 ].Y ), new PointF( liPol_KrawPionowa[ 0 ].X, zero_n.Y - ( WysokBalustrady_ - OdstPionStopKGorna ) * skala ) );
                g.DrawLine( pen41_, new PointF( liPol_KrawPionowa[ 1 ].X, liPol[ 0 ].Y ), new PointF( liPol_KrawPionowa[ 1 ].X, zero_n.Y - ( WysokBalustrady_ - OdstPionStopKGorna ) * skala ) );
                #endregion
            }

            // Restores the direction saved at the start, then rebuilds the coordinate system and
            // mirror under the restored direction, leaving g set up for it.
            m_KierunekBiegu = dir; // wracamy do pamięci 
            UstawUkladWspolrz( c, g );

            if ( KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne )
            {
                g.TranslateTransform( ( float )wdth, 0 );
                g.ScaleTransform( -1, 1 );
            }
            return wymiar;
        }
    }
}
