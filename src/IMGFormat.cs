/*
 * Names the two image formats, Tga and Jpg, that a value can select.
 */
using UnityEngine;

public enum IMGFormat
{ Tga, Jpg};
