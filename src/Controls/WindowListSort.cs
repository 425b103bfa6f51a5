/*
 * Orders WindowInfo items by _rank ascending, and by WindowId ascending when ranks are equal. The
 * non-generic overload lets it serve as ListCollectionView.CustomSort and treats any pair that are
 * not both WindowInfo as equal.
 */
using System.Collections;
using System.Collections.Generic;
using TeltaTro.Types;

namespace TeltaTro.Controls
{
    public class WindowListSort : IComparer<WindowInfo>, IComparer
    {
        public int Compare(WindowInfo x, WindowInfo y)
        {
            // Example: ranks 1 and 2 give -1 whatever the ids; equal ranks with ids 5 and 3 give
            // 1.
            if (x._rank == y._rank)
            {
                if (x.WindowId > y.WindowId)
                {
                    return 1;
                }
                else if (x.WindowId < y.WindowId)
                {
                    return -1;
                }
                return 0;
                
            } 
            else if (x._rank > y._rank)
            {
                return 1;
            }
            else if (x._rank < y._rank)
            {
                return -1;
            }
            return 0;
        }

        public int Compare(object x, object y)
        {
            if (x is WindowInfo && y is WindowInfo)
                return Compare((WindowInfo)x, (WindowInfo)y);
            return 0;
        }
    }

}
