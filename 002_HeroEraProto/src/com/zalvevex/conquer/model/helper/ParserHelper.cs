/*
 * Records a reflected member with its type and field flag, and declares a change-callback
 * signature.
 */
using System;
using UnityEngine;

namespace com.zalvevex.conquer.model.helper {
    struct PropertyMetadata {
        public System.Reflection.MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
	public delegate void PropertyChanged(PID Id, object value);	
}
