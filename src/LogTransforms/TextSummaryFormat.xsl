<?xml version="1.0" encoding="utf-8"?>
<!-- The head of the text report; the events follow it, one line each. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:param name="date"/>
  <xsl:param name="showErrors" select="'1'"/>
  <xsl:param name="showWarnings" select="'1'"/>
  <xsl:param name="showMessages" select="'1'"/>
  <xsl:param name="showFiles" select="'1'"/>
  <xsl:param name="showExceptions" select="'0'"/>
  <xsl:param name="filesPath"/>
  <xsl:param name="addressText"/>

  <xsl:template match="/">
    <xsl:value-of select="concat('Job log report: ', $date, '&#10;')"/>
    <xsl:text>Errors: </xsl:text>
    <xsl:choose>
      <xsl:when test="$showExceptions = '1'"><xsl:value-of select="count(//error[@type])"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="count(//error[@type != 'exception'])"/></xsl:otherwise>
    </xsl:choose>
    <xsl:value-of select="concat(', Warnings: ', count(//warning), ', Messages: ', count(//info), '&#10;')"/>
    <xsl:text>Shows:</xsl:text>
    <xsl:if test="$showErrors = '1'"> errors</xsl:if>
    <xsl:if test="$showExceptions = '1'"> exceptions</xsl:if>
    <xsl:if test="$showWarnings = '1'"> warnings</xsl:if>
    <xsl:if test="$showMessages = '1'"> messages</xsl:if>
    <xsl:if test="$showFiles = '1'"> files</xsl:if>
    <xsl:text>&#10;</xsl:text>
    <xsl:if test="$filesPath != ''"><xsl:value-of select="concat('Files log: ', $filesPath, '&#10;')"/></xsl:if>
    <xsl:value-of select="concat($addressText, '&#10;&#10;')"/>
  </xsl:template>
</xsl:stylesheet>
