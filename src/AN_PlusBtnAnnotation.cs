/// <summary>
/// Annotation styles for a plus button, numbered from 0: none, bubble, inline.
/// </summary>
public enum AN_PlusBtnAnnotation
{
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE
}
