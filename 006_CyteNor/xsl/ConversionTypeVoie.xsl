<?xml version="1.0" encoding="utf-8"?>
<!-- Étape des types de voie de cGenericWebBrowser : les sections imprimées portent déjà le libellé
     de la voie (celui de la liste affichée) ; le document passe tel quel. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" encoding="utf-8" omit-xml-declaration="yes" />

  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
