// user impersonation for c# .net

using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace CyteNor.Common.Security
{
   /// <summary>
   /// Summary description for Impersonate.
   /// </summary>
   public class cImpersonate
   {
      //Declare external functions
      //External functions are declared inside the class
      [DllImport("advapi32.dll", SetLastError = true)]
      static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
      int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

      [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
      extern static bool CloseHandle(IntPtr handle);

      [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
      extern static bool DuplicateToken(IntPtr ExistingTokenHandle,
      int SECURITY_IMPERSONATION_LEVEL, ref IntPtr DuplicateTokenHandle);

      /// <summary>
      /// Static state: only one impersonation per process at a time, and a second call overwrites
      /// the handles of the first.
      /// </summary>
      private static IntPtr tokenHandle = new IntPtr(0);
      private static IntPtr dupeTokenHandle = new IntPtr(0);
      private static WindowsImpersonationContext impersonatedUser;

      public enum Result
      {
         Ok = 0,
         Failed,
         Error
      }
      /// <summary>
      /// Logs on the given user and impersonates him
      /// </summary>
      /// <param name="pStrDomain">your domain</param>
      /// <param name="pStrUser">the username that you wish to impersonate</param>
      /// <param name="pStrPwd">the users password</param>
      /// <returns>return Result.Ok on success</returns>
      public static Result InitNewImpersonation(string pStrDomain, string pStrUser, string pStrPwd)
      {
         try
         {
            // Network logon type with the default provider.
            const int LOGON32_LOGON_NETWORK = 2;
            const int LOGON32_PROVIDER_DEFAULT = 0;
             
            tokenHandle = IntPtr.Zero;
            dupeTokenHandle = IntPtr.Zero;

            // Call LogonUser to obtain a handle to an access token.
            bool returnValue = LogonUser(pStrUser, pStrDomain, pStrPwd,
            LOGON32_LOGON_NETWORK, LOGON32_PROVIDER_DEFAULT,
            ref tokenHandle);

            // On failure the Win32 error is left for Marshal.GetLastWin32Error.
            if (false == returnValue)
            {
               return Result.Failed;
            }
            // Check the identity.
            WindowsIdentity newId = new WindowsIdentity(tokenHandle);

            // Impersonation lasts until UndoImpersonation is called; the token handle stays open
            // until then.
            impersonatedUser = newId.Impersonate();
            return Result.Ok;
         }
         catch
         {
            return Result.Error;
         }
      }

      /// <summary>
      /// Closes any open handes and undos the impersonation.  Should always be called 
      /// if Impersonate() is called.
      /// </summary>
      public static void UndoImpersonation()
      {
         // Does nothing if no impersonation was started; errors while undoing or closing are
         // swallowed.
         if (impersonatedUser != null)
         {
            try
            {
               impersonatedUser.Undo();
               // Free the tokens.
               if (tokenHandle != IntPtr.Zero)
               {
                  CloseHandle(tokenHandle);
               }
               if (dupeTokenHandle != IntPtr.Zero)
               {
                  CloseHandle(dupeTokenHandle);
               }
            }
            catch
            {
            }
         }
      }
   }
}
