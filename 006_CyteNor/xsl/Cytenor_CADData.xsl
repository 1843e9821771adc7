<?xml version="1.0" encoding="utf-8"?>
<!-- Impression des données structurées : la liste des sections (ArrayOfSection/section, sans espace
     de noms), chacune avec son titre, ses lignes (item name/value, listes titrées, blocs) et son
     texte HTML (lstPar), puis le sceau et la signature s'ils sont donnés. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />

  <xsl:param name="sceauImage" />
  <xsl:param name="signatureImage" />
  <xsl:param name="zoom" select="1" />

  <xsl:template match="/">
    <!-- Sans head : la sortie html y ajouterait un charset utf-16, alors que la page est écrite en utf-8. -->
    <html>
      <body style="zoom:{$zoom}">
        <style type="text/css">
          body { font-family: Verdana; font-size: 9pt; }
          h2 { font-size: 11pt; border-bottom: 1px solid #003366; color: #003366; }
          h3 { font-size: 9pt; }
          .bloc { border: 1px solid #999999; margin: 4px 0; padding: 4px; }
          .nom { text-decoration: underline; }
        </style>
        <xsl:apply-templates select="//section" />
        <xsl:if test="$sceauImage != '' or $signatureImage != ''">
          <div class="signature">
            <xsl:if test="$sceauImage != ''">
              <img src="{$sceauImage}" alt="Sceau" />
            </xsl:if>
            <xsl:if test="$signatureImage != ''">
              <img src="{$signatureImage}" alt="Signature" />
            </xsl:if>
          </div>
        </xsl:if>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="section" priority="3">
    <div class="section">
      <h2><xsl:value-of select="@title" /></h2>
      <xsl:apply-templates select="controls/*/*" />
      <xsl:if test="lstPar">
        <div class="texte">
          <xsl:value-of select="lstPar" disable-output-escaping="yes" />
        </div>
      </xsl:if>
    </div>
  </xsl:template>

  <!-- Répétitions (list, sublist) : leur titre, puis leurs blocs. -->
  <xsl:template match="*[@title]" priority="2">
    <div class="liste">
      <h3><xsl:value-of select="@title" /></h3>
      <xsl:apply-templates select="*" />
    </div>
  </xsl:template>

  <!-- Une ligne : son libellé et sa valeur. -->
  <xsl:template match="*[@name or @value]" priority="1">
    <div>
      <span class="nom"><xsl:value-of select="@name" /></span>
      <xsl:text> </xsl:text>
      <xsl:value-of select="@value" />
    </div>
  </xsl:template>

  <!-- Un bloc (personne, immeuble, droit...) : ses lignes. -->
  <xsl:template match="*">
    <div class="bloc">
      <xsl:apply-templates select="*" />
    </div>
  </xsl:template>
</xsl:stylesheet>
