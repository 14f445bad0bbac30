/*
 * Exercises a persistent integer list from the console: builds lists from the shared empty
 * instance, compares them with ==, prints matching pairs, removes last items, and waits for Enter
 * before exiting.
 */
using System;
using PersistentCollections;

namespace TmpTesting
{
    class Program
    {

        static void Main(string[] args)
        {
            PersistentList<int> emptyList = PersistentList<int>.Empty;

            var list1 = emptyList.Add(1);

            var list2 = list1.Add(2, 3, 4, 5);
            var list3 = PersistentList<int>.Empty.Add(new[] { 1, 2, 3, 4, 5 });

            if (list2 == list3)
            {
                Console.WriteLine("{0} == {1}, ", list2, list3);
            }
           
            list1 = list1.RemoveLast();
            
            
            if (list1 == emptyList)
            {
                Console.WriteLine("{0} == {1}, ", list1, emptyList);
            }

            // The loop walks list1 but reassigns only list2, so the sequence being enumerated is
            // never replaced mid-loop.
            foreach (var x in list1)
            {
                if (x % 2 == 0)
                    list2 = list2.RemoveLast();
            }
           
            Console.ReadLine();
        }
    }
}
