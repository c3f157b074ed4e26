/*
 * Empty class deriving from KSingleton, with itself as the type argument.
 */
using UnityEngine;

public class GDiner : KSingleton<GDiner>
{
	
}
