namespace Park_bill.unit
{
    /// <summary>
    /// Holds a plain array sort.
    /// </summary>
    internal class MyMath
    {
        /// <summary>
        /// Bubble sort that returns a new ascending array. It also reorders the passed array in
        /// place. An empty array gives an empty result.
        /// </summary>
        public static int[] SortByInts(int[] array)
        {
            int[] numArray = new int[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // With a single element the inner loop never runs, so that element is copied as it
                // stands.
                int num2 = array[0];
                for (int j = 1; j < (array.Length - i); j++)
                {
                    int num3 = array[j];
                    if (array[j] < array[j - 1])
                    {
                        array[j] = array[j - 1];
                        num2 = array[j];
                        array[j - 1] = num3;
                    }
                    else
                    {
                        num2 = array[j];
                    }
                }
                // After each pass the largest remaining value sits at the end of the unsorted
                // part, so the output fills from the back.
                numArray[array.Length - (i + 1)] = num2;
            }
            return numArray;
        }
    }
}
