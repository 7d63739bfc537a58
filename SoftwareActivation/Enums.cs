/*
 * Outcome and dialog names for the activation code; Activate and EnterKey report only Invalid,
 * Cancel or Complete.
 */
namespace SoftwareActivation
{
    public enum Result { True, False, KeyEmpty }

    public enum ActivationResult { Activation_Success, Activation_Failed, Activation_Pending, FREE, Expire }

    public enum Dialog { EnterKey, Activate, ActivationWindow, ExpireEndDialogTryAgainNow }

    public enum DialogResultForLAS { Invalid, Cancel, Complete, Undenified, Yes, No, Register }
}
