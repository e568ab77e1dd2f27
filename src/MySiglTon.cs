/*
 * Lazily creates one T per closed type on the first read of instance and returns that same object
 * afterward.
 */
using UnityEngine;

public class MySiglTon<T> where T:new   ()
{
    static T sInstance;
    public static T instance
    {
        get
        {
            if(sInstance==null)
            {
                sInstance=(T)System.Activator.CreateInstance(typeof(T));
            }
            return sInstance;
        }
    }
}
