using UnityEngine;

public class HM_ScrollGrid : MonoBehaviour
{
}
