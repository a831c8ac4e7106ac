/*
 * Declares the callback a histogram raises on a click, passing an index.
 */
namespace SELTEZA.Histogram
{
    public delegate void HistogramClickEventHandler( int index );
}
