/*
 * COM-visible input channel selector with zero-based values, so ChN equals N minus 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MeasuredInputChannelIndex
  {
    /// <summary>
    /// All is -1, outside the 0 to 15 channel range.
    /// </summary>
    All = -1,
    
    Ch1 = 0,
    
    Ch2 = 1,
    
    Ch3 = 2,
    
    Ch4 = 3,
    
    Ch5 = 4,
    
    Ch6 = 5,
    
    Ch7 = 6,
    
    Ch8 = 7,
    
    Ch9 = 8,
    
    Ch10 = 9,
    
    Ch11 = 10,
    
    Ch12 = 11,
    
    Ch13 = 12,
    
    Ch14 = 13,
    
    Ch15 = 14,
    
    Ch16 = 15
  }
}
