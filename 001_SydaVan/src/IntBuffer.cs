/*
 * Growable list of ints that starts with room for 16 and doubles when full; ToArray copies out
 * just the Count items added.
 */
using System;

internal class IntBuffer
{
    private int[] items;
    private int count;

    public int Count
    {
        get
        {
            return count;
        }
    }

    public int this[int index]
    {
        get
        {
            return items[index];
        }
    }

    // Constructors
    public IntBuffer()
    {
        items = new int[16];
    }

    // Methods
    public int Add(int a)
    {
        int[] b;
        // Doubling keeps appends cheap on average; Add returns the index the value was stored at.
        if (count == items.Length)
        {
            b = new int[count * 2];
            Array.Copy(items, 0, b, 0, count);
            items = b;
        }

        items[count] = a;
        return count++;
    }

    public int[] ToArray()
    {
        var a = new int[count];
        Array.Copy(items, 0, a, 0, count);
        return a;
    }
}
