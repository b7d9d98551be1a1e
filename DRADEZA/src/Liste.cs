/*
 * Holds a named list of string items and offers two sorting helpers: one sorts a string array in
 * place, the other a List<string>.
 */
using System.Collections.Generic;

namespace DRADEZA
{
    public class Liste
    {
        public string Name { get; set; }
        public List<string> items { get; set; }
        public Liste(string name)
        {
            Name = name;
            items = new List<string>();

        }
        public Liste()
        { }
        /// <summary>
        /// Copies the array into a list, sorts it, then writes the sorted values back into the same
        /// array, so the caller's array is changed and also returned.
        /// </summary>
        public string[] Sort(string[] list)
        {
            List<string> list2 = new List<string>();
            foreach (string s in list)
            {
                list2.Add(s);
            }
            list2.Sort();
            list.Initialize();
            for (int i = 0; i < list2.Count; i++)
            {
                list[i] = list2[i];
            }

            return list;
        }
        public void Sort(List<string> list)
        {
            list.Sort();
        }
    }

}
