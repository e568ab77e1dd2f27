/*
 * Moves transforms through a shared instance and keeps, for each Transform, the last world
 * position it set, so an optional callback can compare each move against that record.
 * UpdatePosition and Translate both apply the move first. On a transform's first move they create
 * a record without checking; otherwise they ask the callback and log an error when it returns
 * true, then store the new position. Add and Sub offset from the current world position and reuse
 * UpdatePosition.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LaserFrameWork
{
    /// <summary>
    /// Returning true marks the move from oldPos to newPos as wrong; the only effect is an error
    /// log, and the move itself stays applied.
    /// </summary>
    public delegate bool CheckBugDeleWithPosition(Vector3 oldPos, Vector3 newPos);   

    public class TransformManager
    {
        // 单例实例
        private static TransformManager mInstance;

        public static TransformManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new TransformManager();
                }

                return mInstance;
            }

        }
        //监测位置信息
        private CheckBugDeleWithPosition CheckWithPosition = null;

        //数组
        private Dictionary<Transform, TransfromInfo> TransformCollection = new Dictionary<Transform, TransfromInfo>();

        /// <summary>
        /// 设置check 方法
        /// </summary>
        public void SetCheckFunction(CheckBugDeleWithPosition check)
        {
            // Passing null turns checking off; a later call replaces the earlier callback.
            CheckWithPosition = check;
        }

        /// <summary>
        /// 获得对象的Transform集合
        /// </summary>
        public IEnumerator<Transform> GetEnumerator()
        {
            
            return TransformCollection.Keys.GetEnumerator();
        }
        /// <summary>
        /// 更新位置信息
        /// </summary>
        public void UpdatePosition(Transform transf, Vector3 newPos)
        {
            transf.position = newPos;
            // The first move of a transform skips the check, since its new record would otherwise
            // compare against Vector3.zero.
            if (!TransformCollection.ContainsKey(transf))
            {
                TransformCollection[transf] = new TransfromInfo();                
            }
            else
            {
                // The old position is the one this manager last stored, so moves made elsewhere
                // are not seen and oldPos may differ from where the transform really was.
                if (CheckWithPosition != null && CheckWithPosition(TransformCollection[transf].CurPosition, newPos))
                {
                    // Debug.LogError is called directly here, so this message ignores the
                    // LOG_ERROR flag.
                    Debug.LogError("Name:" + transf.name + "  the new position is wrong!");
                }
               
            }
            TransformCollection[transf].CurPosition = newPos;
        }
        /// <summary>
        /// 更新transform
        /// </summary>
        public void AddExterTransfor(Transform transf, Vector3 dePos)
        {

            // Example: a position of (1,0,0) plus a dePos of (0,2,0) moves the transform to
            // (1,2,0) in world space.
            UpdatePosition(transf, transf.position + dePos);
        } 
        /// <summary>
        /// 更新transform
        /// </summary>
        public void SubExterTransfor(Transform transf, Vector3 dePos)
        {
            UpdatePosition(transf, transf.position - dePos);          
        }

        /// <summary>
        /// 移动的方法
        /// </summary>
        public void Translate(Transform transf, Vector3 translation, Space space = Space.Self)
        {
            // With Space.Self the translation follows the transform's local axes, so the world
            // position is read back after the move for both the check and the record.
            transf.Translate(translation, space);
            if (!TransformCollection.ContainsKey(transf))
            {
                TransformCollection[transf] = new TransfromInfo();
            }
            else
            {
                if (CheckWithPosition != null && CheckWithPosition(TransformCollection[transf].CurPosition, transf.position))
                {
                    // Here the message goes through LogManager, where string.Format parses it, so
                    // the object name goes in as an argument and braces in it stay as they are.
                    LogManager.Log_Error("Name:{0}  the new position is wrong", transf.name);
                }

            }
            TransformCollection[transf].CurPosition = transf.position;
        }
    }

    public class TransfromInfo
    {
        //当前位置
        public Vector3 CurPosition = Vector3.zero;
    }
}
