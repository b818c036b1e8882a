/*
 * Callback types for the security view's password buttons and its session changes.
 */
using System;

namespace Alririo.Empowering.eSettings.Interfaces.Security
{
    public delegate void PasswordButtonHandler(Object sender, UserLevel level);
    public delegate void SessionChangeHandler();
}
