// Stand-in for the Facebook sign-in service that the login screen's "log in with Facebook" button
// asks (UILogin.RequestLoginWithFacebook). The service is not rebuilt: every request is answered
// "not signed in".
using System;

public static class SignInService
{
    // Asks the user to sign in; onResult gets whether the user is signed in.
    public static void SignIn(Action<bool> onResult)
    {
        onResult(false);
    }
}
