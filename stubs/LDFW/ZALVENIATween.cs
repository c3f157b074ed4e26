// The ZALVENIATween* names the game uses for the LDFW tween components: the same types, so arrays and out
// arguments of one name pass where the other is declared.
global using ZALVENIATweenBase = LDFWTweenBase;
global using ZALVENIATweenPosition = LDFWTweenPosition;
global using ZALVENIATweenRotation = LDFWTweenRotation;
global using ZALVENIATweenScale = LDFWTweenScale;
global using ZALVENIATweenWorldPosition = LDFWTweenWorldPosition;
global using ZALVENIATweenColor = LDFWTweenColor;
global using ZALVENIATweenMaterialColorAlpha = LDFWTweenMaterialColorAlpha;
