using UnityEngine;

public static class TransformExtension
{
    /// <summary>
    /// Depth-first search: direct children are checked before descending into each child in order;
    /// returns null when nothing matches.
    /// </summary>
    public static Transform FindChildByRecursive(this Transform aParent, string aName)
    {
        // Unity의 자식 Transform을 찾을려면 Find(Name)으로만 찾을수 있음.
        // 자식 Transform의 자식을 찾을려면 이렇게.
        // 이 방법은 GameObject 모두에 적용된다고 봐야함.
        Transform result = aParent.Find(aName);
        if (result != null)
            return result;

        // 재귀(Recursive) 함수 호출
        foreach (Transform child in aParent)
        {
            result = child.FindChildByRecursive(aName);
            if (result != null)
                return result;
        }

        return null;
    }
}
