using System;
using System.Collections.Generic;

/// <summary>
/// Runs request steps one request at a time. A request is an enumerator of bools: it sends its
/// request and yields false to wait; the reply (OnAnswer) fills IsSucess, ReData and Num_1 and
/// resumes it; yielding true (or ending) finishes it and starts the next queued one.
/// </summary>
public class MyRequestChecker
{
    public bool IsSucess;
    public object ReData;
    public int Num_1;

    private IEnumerator<bool> steps;

    // 正在等回复的请求
    public static MyRequestChecker CurRChecker;

    private static Queue<MyRequestChecker> waitList = new Queue<MyRequestChecker>();

    public static void AddOneRequest(Func<MyRequestChecker, IEnumerable<bool>> request)
    {
        MyRequestChecker checker = new MyRequestChecker();
        checker.steps = request(checker).GetEnumerator();
        if (CurRChecker == null)
        {
            Run(checker);
        }
        else
        {
            waitList.Enqueue(checker);
        }
    }

    /// <summary>
    /// The reply to the pending request. Without a pending request the answer is dropped.
    /// </summary>
    public static void OnAnswer(bool issucess, object redata)
    {
        MyRequestChecker checker = CurRChecker;
        if (checker == null)
        {
            return;
        }
        checker.IsSucess = issucess;
        checker.ReData = redata;
        CurRChecker = null;
        Run(checker);
    }

    // 执行到下一个 yield false 为止; 请求结束后开始下一个
    private static void Run(MyRequestChecker checker)
    {
        while (checker != null)
        {
            if (checker.steps.MoveNext() && !checker.steps.Current)
            {
                CurRChecker = checker;
                return;
            }
            checker = waitList.Count > 0 ? waitList.Dequeue() : null;
        }
    }
}
