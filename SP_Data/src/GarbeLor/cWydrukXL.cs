/*
 * Holds a printout's number, set once in the constructor, and a row count and a column count that
 * each start at 1 and can be changed freely.
 */
namespace GarbeLor
{
   public class cWydrukXL 
   {
       private int m_Numer;
       public int Numer { get { return m_Numer; } }

       private int m_Rows =1;
       public int Rows
       {
           get { return m_Rows; }
           set { m_Rows = value; }
       }

       private int m_Columns = 1;
       public int Columns
       {
           get { return m_Columns; }
           set { m_Columns = value; }
       }

       public cWydrukXL(int numer)
       {
           m_Numer = numer;
       }
   }
}
