/*
 * Splits Value into decimal digits every frame: three digits for values below 1000 and four for
 * values above 999. For example, 1234 gives 1, 2, 3, 4 and 42 gives 0, 4, 2.
 */
using System;
using UnityEngine;

[Serializable]
public class ValueScript : MonoBehaviour
{
	public int Value;
	public int FirstDigit;
	public int SecondDigit;
	public int ThirdDigit;
	public int FourthDigit;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Value < 1000)
		{
			FirstDigit = (Value / 100) % 10;
			SecondDigit = (Value / 10) % 10;
			ThirdDigit = Value % 10;
		}
		
		if (Value > 999)
		{
			FirstDigit = (Value / 1000) % 10;
			SecondDigit = (Value / 100) % 10;
			ThirdDigit = (Value / 10) % 10;
			FourthDigit = Value % 10;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
