/*
 * In-place Fisher–Yates shuffles, one for any IList with a new Random per call, one for arrays
 * with a caller-supplied Random.
 */
using System;
using System.Collections.Generic;

namespace BRIMENIX.DraviTo
{
	public static class Extensions
	{
	    public static void Shuffle<T>(this IList<T> list)  
	    {  
	        Random rng = new Random();
	        int n = list.Count;  
	        while (n > 1) {  
	            n--;  
	            int k = rng.Next(n + 1);  
	            T value = list[k];  
	            list[k] = list[n];  
	            list[n] = value;  
	        }  
	    }
	    
	    public static void Shuffle<T>(this Random rng, T[] array)
	    {
	        int n = array.Length;
	        while (n > 1) 
	        {
	            // Next gets the old n, so k spans 0..n after the decrement and an element may stay
	            // in place.
	            int k = rng.Next(n--);
	            T temp = array[n];
	            array[n] = array[k];
	            array[k] = temp;
	        }
	    }
	}
}
