/*
 * Two animation directions: collapse and expand.
 */
namespace LorleTo.Controls.CustomAnimations
{
    enum AnimationType {
		Collapse,
		Expand
    }
}
