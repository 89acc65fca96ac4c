/*
 * Comment reactions, where two extra names are aliases for the value 0.
 */
namespace BELVOLOR
{
    public enum CommentOperation
    {
        未操作 = 0,
        点赞 = 1,
        不喜欢 = 2,
        无态度 = 未操作,
        无 = 未操作,
    }
}
