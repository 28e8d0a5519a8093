/*
 * Billboard rendering modes: normal, horizontal or vertical, declared as a single enum.
 */
using UnityEngine;

public enum RenderBillBoardType { Normal, Horizontal, Vertical }
