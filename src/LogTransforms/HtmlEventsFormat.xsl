<?xml version="1.0" encoding="utf-8"?>
<!-- One event of the HTML report: an error, warning or info element, or <root path="..."><file>...</file></root>. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no"/>

  <xsl:template match="error | warning | info">
    <div class="{local-name()}"><xsl:value-of select="concat(timestamp, ' ', local-name(), ': ', message)"/></div>
  </xsl:template>

  <xsl:template match="root">
    <div class="file"><xsl:value-of select="concat(file/timestamp, ' file: ', file/name, ' (', @path, ')')"/></div>
  </xsl:template>
</xsl:stylesheet>
