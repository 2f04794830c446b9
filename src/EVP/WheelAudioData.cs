/*
 * Holds two public float fields per instance plus a block of internal static floats. The class has
 * no methods or constructor logic, so every field keeps the default of zero until some other code
 * assigns it.
 */
using UnityEngine;

namespace EVP
{
	/// <summary>
	/// A plain class that derives from nothing, so instances are created with new rather than
	/// attached to a GameObject.
	/// </summary>
	public class WheelAudioData {   
             		
		/// <summary>
		/// This is public and mutable per instance and starts at 0, so a read before any assignment
		/// sees zero.
		/// </summary>
		public float lastDownforce;
		/// <summary>
		/// This also starts at 0, so a new instance holds zero here until it is first written.
		/// </summary>
		public float lastWheelBumpTime;

		/// <summary>
		/// These are static, so one copy of each is shared by every instance rather than one per
		/// object. Internal limits access to the same assembly.
		/// </summary>
		internal static float  reservedValue01;	
        internal static float  reservedValue02;	
        internal static float  reservedValue03;	
        internal static float  reservedValue04;	
        internal static float  reservedValue05;	
        internal static float  reservedValue06;	
        internal static float  reservedValue07;	
        internal static float  reservedValue08;	
        internal static float  reservedValue09;	
        internal static float  reservedValue10;	
        internal static float  reservedValue11;	
        internal static float  reservedValue12;	
        internal static float  reservedValue13;	
        internal static float  reservedValue14;	
        internal static float  reservedValue15;	
        internal static float  reservedValue16;	
        internal static float  reservedValue17;	
        internal static float  reservedValue18;	
        internal static float  reservedValue19;	
        internal static float  reservedValue20;	
        internal static float  reservedValue21;	
        internal static float  reservedValue22;	
        internal static float  reservedValue23;	
        internal static float  reservedValue24;	
        internal static float  reservedValue25;	
        internal static float  reservedValue26;	
        internal static float  reservedValue27;	
        internal static float  reservedValue28;	
        internal static float  reservedValue29;	
        internal static float  reservedValue30;	
        internal static float  reservedValue31;	
        internal static float  reservedValue32;	
        internal static float  reservedValue33;	
        internal static float  reservedValue34;	
        internal static float  reservedValue35;	
        internal static float  reservedValue36;	
        internal static float  reservedValue37;	
        internal static float  reservedValue38;	
        internal static float  reservedValue39;	
        internal static float  reservedValue40;	
        internal static float  reservedValue41;	
        internal static float  reservedValue42;	
        internal static float  reservedValue43;	
        internal static float  reservedValue44;	
        internal static float  reservedValue45;	
        internal static float  reservedValue46;	
        internal static float  reservedValue47;	
        internal static float  reservedValue48;	
        internal static float  reservedValue49;	
        internal static float  reservedValue50;	
        internal static float  reservedValue51;	
        /// <summary>
        /// This is the last of the static block; like the others, a write to it is seen through all
        /// instances.
        /// </summary>
        internal static float  reservedValue52;	
         		
	}
    
}
