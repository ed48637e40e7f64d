/*
 * Result and operation codes are numbered from 1, so the default 0 matches no member.
 */
namespace ZENDADOR.Services.Articles.Services
{
    public enum SuccessState
    {
        Success = 1,
        Fail = 2,
        NetworkFail = 3,
        DbFail = 4,
        WrongInput = 5
    }

    public enum OperationType
    {
        Insert = 1,
        Update = 2,
        SkippedNoChanges = 3
    }
}
