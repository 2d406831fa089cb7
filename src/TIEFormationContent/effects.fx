// Effects of TIE Formation: Textured (colour from xTexture) and Colored (the vertex colour), both
// transformed by xWorld, xView and xProjection.

float4x4 xWorld;
float4x4 xView;
float4x4 xProjection;
Texture xTexture;

sampler TextureSampler = sampler_state { texture = <xTexture>; magfilter = LINEAR; minfilter = LINEAR; mipfilter = LINEAR; };

struct TexturedVertex
{
    float4 Position : POSITION;
    float2 TextureCoordinate : TEXCOORD0;
};

struct ColoredVertex
{
    float4 Position : POSITION;
    float4 Color : COLOR0;
};

TexturedVertex TexturedVS(float4 position : POSITION, float2 textureCoordinate : TEXCOORD0)
{
    TexturedVertex output;
    output.Position = mul(mul(mul(position, xWorld), xView), xProjection);
    output.TextureCoordinate = textureCoordinate;
    return output;
}

float4 TexturedPS(float2 textureCoordinate : TEXCOORD0) : COLOR0
{
    return tex2D(TextureSampler, textureCoordinate);
}

ColoredVertex ColoredVS(float4 position : POSITION, float4 color : COLOR0)
{
    ColoredVertex output;
    output.Position = mul(mul(mul(position, xWorld), xView), xProjection);
    output.Color = color;
    return output;
}

float4 ColoredPS(float4 color : COLOR0) : COLOR0
{
    return color;
}

technique Textured
{
    pass Pass0
    {
        VertexShader = compile vs_2_0 TexturedVS();
        PixelShader = compile ps_2_0 TexturedPS();
    }
}

technique Colored
{
    pass Pass0
    {
        VertexShader = compile vs_2_0 ColoredVS();
        PixelShader = compile ps_2_0 ColoredPS();
    }
}
