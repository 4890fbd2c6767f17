/*
 * Models a row of sections laid across a working width and decides on each update which sections
 * to switch on or off, using points projected ahead of the current position. UpdateLists must run
 * first: it builds the sections and the evenly spaced points, gives each point its distance and
 * side from the center, and sizes SectionActive. UpdatePoints then places the points across the
 * heading from a current position and projects each one's on and off look-ahead positions using
 * linear and turning speed. UpdateSectionsActive reads each point's polygon flags, toggles the
 * sections and fills SectionActive, SectionBits and SectionsAnyActive.
 */
using System;
using System.Collections.Generic;
using TypesPoint;
using _FuncionesRS232;
using _GeometryWelvobex;

namespace  VirtualCorrection
{
    
    
    public class VirtualCorrector
{
    
    
    public float SpeedLineal;
    
    
    public float SpeedAngular;
    // metros segundos para un arco de radio 1
    public int SectionBits;
    
    
    public bool SectionsAnyActive;
    
    
    public float OverPorcent = 20f;
    
    
    /// <summary>
    /// Intervals per section; a section spans CountDivisionSeccion + 1 points and shares its edge
    /// points with its neighbours.
    /// </summary>
    public int CountDivisionSeccion = 5;
    
    /// <summary>
    /// Half of the total width, set by UpdateLists and used by UpdatePoints to find the left edge.
    /// </summary>
    private float centerLength;
    
    
    private float onLeadSeconds = 2F;
    
    
    private float offLeadSeconds = 2F;
    
    
    public bool EnableAngularComponent = true;
    
    
    public System.Collections.Generic.List<TPointEspecial> PointEspecials = new System.Collections.Generic.List<TPointEspecial>();
    
    
    public System.Collections.Generic.List<TSection> Sections = new System.Collections.Generic.List<TSection>();
    
    private bool[] sectionActiveFlags;
    
    
    public float AnticipoOnTimerMs
    {
        set
        {
            // Milliseconds are stored as seconds, so 1500 becomes 1.5.
            onLeadSeconds = value/1000;
        }
    }
    
    
    public float AnticipoOffTimerMs
    {
        set
        {
            offLeadSeconds = value/1000;
        }
    }
    
    
    /// <summary>
    /// UpdateSectionsActive writes one entry per section here, so UpdateLists must size it first.
    /// </summary>
    public bool[] SectionActive
    {
        get
        {
            return sectionActiveFlags;
        }
        set
        {
            sectionActiveFlags = value;
        }
    }
    
    
    public enum FromCenter 
        : byte
    {
        Right= 0,
        Left = 1,
        Center=3
    }
    public class TPointEspecial
        
    {
        
        public CPointF Position;
        
        public CPointF OnPosition;
        
        public CPointF Poff;
        
        public float LenghtFromLeft;
        
        public float LenghtFromCentro;
        
        public bool InPoligoneP;
        
        public bool InPoligonePon;
        
        public bool InPoligonePoff;
        
        public FromCenter StateFromCenter;
    }
    
    
    
    public class TSection
    {
        
        public float Lenght;
        
        public bool Active;
    }
    
    public void UpdatePoints(CPointF PCurrent, float Rad)
    {

            int Count = this.PointEspecials.Count;
            int k;


            float radToLeft = Rad - (float)Math.PI / 2;
                // Point 0 is the left edge, half the width away from PCurrent at a right angle to
                // the heading.
                this.PointEspecials[0].Position = GeometryGua.GetNewPointOrgRadLong(PCurrent, radToLeft, this.centerLength);
            

            float radToRight = Rad + (float)Math.PI / 2;
                for (k = 0;k<Count;k++)
                {
                    if (k>0)
                    {
                        // The other points are measured from the left edge in the opposite
                        // perpendicular direction, so the midpoint falls back on PCurrent.
                        this.PointEspecials[k].Position = GeometryGua.GetNewPointOrgRadLong(this.PointEspecials[0].Position, radToRight, this.PointEspecials[k].LenghtFromLeft);
                    }


                    // Dividing by 3.6 turns km/h into m/s (36 gives 10); V_speed adds the turning
                    // speed at the point's distance from the center.
                    float speed=0, U_speed = (this.SpeedLineal / (float)3.6), V_speed =(this.PointEspecials[k].LenghtFromCentro * this.SpeedAngular);
                    if (!this.EnableAngularComponent)
                    {
                        V_speed = 0;
                    }
                    switch (this.PointEspecials[k].StateFromCenter)
                    {
                        case FromCenter.Center:
                         speed = U_speed;
                            break;
                        // With U_speed 10, a distance of 2 and SpeedAngular 0.5, a left point gets
                        // 11 and a right point gets 9, so the two sides get different look-ahead
                        // distances on a turn.
                        case FromCenter.Left:
                        speed = (U_speed+V_speed);
                            break;
                        case FromCenter.Right:
                                speed = (U_speed - V_speed);
                            break;
                        default:
                            break;
                    }

                    // Look-ahead along the heading is speed times lead time, e.g. 10 m/s × 2 s =
                    // 20.
                    float  onLeadDistance = speed * this.onLeadSeconds;
                    float  offLeadDistance = speed * this.offLeadSeconds;
                    this.PointEspecials[k].OnPosition = GeometryGua.GetNewPointOrgRadLong(this.PointEspecials[k].Position, Rad, onLeadDistance);
                    this.PointEspecials[k].Poff = GeometryGua.GetNewPointOrgRadLong(this.PointEspecials[k].Position, Rad, offLeadDistance);

            }



    }

    public void UpdateSectionsActive()
    {
        int NumSec = this.Sections.Count;
        int k, j;

            this.SectionBits = 0;
            this.SectionsAnyActive = false;
            for (k = 0; k<NumSec; k++)
            {
                bool toggle = false;
                // Index of the section's first point; with 5 divisions, section 1 uses points 5 to
                // 10, and point 5 is shared with section 0.
                int PoliID = k * this.CountDivisionSeccion;
                if (this.Sections[k].Active)
                {
                    toggle = true;
                    // An active section turns off only when every one of its points has both its
                    // on and off flags set.
                    for (j = 0;j<(this.CountDivisionSeccion + 1);j++)
                    {
                        int ip = (PoliID + j);
                        if(!this.PointEspecials[ip].InPoligonePoff || !this.PointEspecials[ip].InPoligonePon)
                        {
                            toggle = false;
                            break;
                        }
                    }
                    if (toggle)
                    {
                        this.Sections[k].Active = false;
                    }
                }
                else
                {
                    toggle = false;
                    // An inactive section turns on as soon as any of its points lacks the on flag,
                    // so switching on and switching off use different tests.
                    for (j = 0; j < (this.CountDivisionSeccion + 1); j++)
                    {
                        int ip = (PoliID + j);
                        if(!this.PointEspecials[ip].InPoligonePon)
                        {
                            toggle = true;
                            break;
                        }
                    }
                    if(toggle)
                    {
                        this.Sections[k].Active = true;
                    }

                }
                this.SectionActive[k] = this.Sections[k].Active;
                if (this.SectionActive[k])
                {
                    this.SectionsAnyActive = true;
                    // Bit k of SectionBits mirrors section k, so active sections 0 and 2 give a
                    // value of 5.
                    CFuncionesRS232.BitSet(ref this.SectionBits, k);
                }


            }

    }


public void UpdateLists(int Count, float[] SectionsLength)
{

    this.Sections.Clear();
    this.PointEspecials.Clear();
    this.SectionActive = new bool[Count];
    int k, j, Len;
    for(j = 0;j<Count;j++)
    {
        TSection S = new TSection();
        S.Lenght = SectionsLength[j];
        this.Sections.Add(S);
    }
    // The points are the interval edges, so 2 sections of 5 divisions give 11 points.
    int Len_POLI = Count * this.CountDivisionSeccion + 1;

    for (Len = 0;Len< Len_POLI;Len++)
    {
        this.PointEspecials.Add(new TPointEspecial());
    }
    for (k = 0;k<Len_POLI;k++)
    {
        int Section = 0;
        if(k==0)
        {
            this.PointEspecials[0].LenghtFromLeft = 0;
        }
        else
        {
            // Picks the section that the interval ending at point k belongs to; with 5 divisions,
            // k = 5 gives 0 and k = 6 gives 1.
            Section = (k-1) / this.CountDivisionSeccion;
            float lenSection = this.Sections[Section].Lenght / this.CountDivisionSeccion;
            this.PointEspecials[k].LenghtFromLeft = this.PointEspecials[k - 1].LenghtFromLeft + lenSection;
        }
    }
    // The last point's offset is the full width, so lengths of 3 and 3 give a centerLength of 3.
    this.centerLength = this.PointEspecials[Len_POLI - 1].LenghtFromLeft / 2.0F;
    for (j = 0;j<Len_POLI;j++)
    {
        float Left_ = this.centerLength - this.PointEspecials[j].LenghtFromLeft;
        float absLeft_ = Math.Abs(Left_);
        // Points within 0.1 of the center count as Center, which absorbs rounding from the summed
        // offsets; otherwise a point left of the middle becomes Left with its absolute distance,
        // e.g. an offset of 1.2 gives Left with a distance of 1.8.
        if (absLeft_ > 0.1)
        {
            this.PointEspecials[j].LenghtFromCentro = absLeft_;
            if (Left_ > 0)
            {
                this.PointEspecials[j].StateFromCenter = FromCenter.Left;
            }
            else
            {
                this.PointEspecials[j].StateFromCenter = FromCenter.Right;
            }

        }
        else
        {
            this.PointEspecials[j].StateFromCenter = FromCenter.Center;
            this.PointEspecials[j].LenghtFromCentro = 0;
        }
    }
}
}
    
}
