/*
 * Returns the input integers sorted ascending using bubble-sort passes. The input array is also
 * reordered in place.
 */
namespace Park_bill.unit
{
    internal class MyMath
    {
        public static int[] SortByInts(int[] array)
        {
            int[] sorted = new int[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // Starting from array[0] covers the last pass, where the inner loop does not run.
                // An empty array never reaches this line and returns an empty result.
                int largest = array[0];
                for (int j = 1; j < (array.Length - i); j++)
                {
                    int current = array[j];
                    if (array[j] < array[j - 1])
                    {
                        array[j] = array[j - 1];
                        largest = array[j];
                        array[j - 1] = current;
                    }
                    else
                    {
                        largest = array[j];
                    }
                }
                // Each pass moves the largest unsorted value to the end. For [3,1,2], the passes
                // write 3, then 2, then 1 into positions 2, 1 and 0, giving [1,2,3].
                sorted[array.Length - (i + 1)] = largest;
            }
            return sorted;
        }
    }
}
